/*
 * Polls controller slot 0 through XInput every 50 ms and forwards its thumbstick axes, scaled to
 * about -1..1, to a device's Move.
 */
using EngineRoom.Devices;
using System.Runtime.InteropServices;
using System.Threading;

namespace EngineRoom.Controller.Gamepad
{
    public struct XInputState
    {
        public uint PacketNumber;
        public ushort Buttons;
        public byte LeftTrigger, RightTrigger;
        public short ThumbLX, ThumbLY, ThumbRX, ThumbRY;
    }

    public class ControllerService
    {
        private Timer timer;

        [DllImport("xinput1_4.dll")]
        private static extern int XInputGetState(int userIndex, out XInputState state);

        public void AttachController(ROVDevice device)
        {
            timer = new Timer(_ =>
            {
                // A nonzero result means no reading, so this tick is skipped.
                if (XInputGetState(0, out XInputState state) != 0) return;

                // Left Y, left X, right Y and right X feed surge, sway, heave and yaw; 32767
                // scales to 1.0.
                device.Move(state.ThumbLY / 32767.0, state.ThumbLX / 32767.0,
                        state.ThumbRY / 32767.0, state.ThumbRX / 32767.0);
            }, null, 0, 50);
        }
    }
}
