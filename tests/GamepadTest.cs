/*
 * Wires services through the static accessor and feeds full-deflection stick values, then checks
 * that the ROV ignores input until it is connected and follows the input afterward.
 */
using EngineRoom.Controller.Gamepad;
using EngineRoom.Devices;
using EngineRoom.Plugins;
using EngineRoom.Services;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace EngineRoom.Tests
{
    public class GamepadTest
    {
        [DllImport("xinput1_4.dll")]
        private static extern void SetState(ref XInputState state);

        [Fact]
        public async Task GamepadSteersConnectedROV()
        {
            Engineering.ServiceManager = new ServiceManager();
            Engineering.ServiceManager.LoadService(new DeviceService());
            Engineering.ServiceManager.LoadService(new ControllerService());
            Engineering.GetService<DeviceService>().RegisterDevice(new ROVDevice());
            ROVDevice rov = (ROVDevice)Engineering.GetService<DeviceService>().GetDevice("DoFROV");
            XInputState state = new XInputState { ThumbLY = short.MaxValue, ThumbRX = -short.MaxValue };
            // Passes the prepared stick values to the native SetState import.
            SetState(ref state);
            Engineering.GetService<ControllerService>().AttachController(rov);

            // About four 50 ms ticks pass here while the ROV is disconnected, so surge must stay
            // zero.
            await Task.Delay(200);
            Assert.Equal(0, rov.Surge);
            rov.Connect();
            // Waits up to 5 seconds for ThumbLY 32767 to give surge 1 and ThumbRX -32767 to give
            // yaw -1.
            Assert.True(SpinWait.SpinUntil(() => rov.Surge == 1 && rov.Yaw == -1, 5000));
            Engineering.ServiceManager.UnloadAll();
            // With the services cleared, the lookup returns null.
            Assert.Null(Engineering.GetService<DeviceService>());
        }
    }
}
