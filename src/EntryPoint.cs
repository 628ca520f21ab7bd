/*
 * Starts a WPF application by loading five services into a shared service manager. It then runs
 * three setup stages in order: it checks for the plugin service, creates, registers and connects
 * an ROV device and attaches a controller to it, and finally shows the main window bound to a
 * device looked up by name. Any stage that cannot find a service makes Execute return -1. After
 * the window loop ends normally, it unloads all services and returns 0.
 */
using EngineRoom.Controller.Gamepad;
using EngineRoom.Devices;
using EngineRoom.Plugins;
using EngineRoom.Services;
using EngineRoom.Settings;
using EngineRoom.Windows;
using System;
using System.Runtime.ExceptionServices;
using System.Windows;

namespace EngineRoom
{
    class EntryPoint : Application
    {
        /// <summary>
        /// WPF requires the UI thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // Constructing this Application subclass makes it Application.Current, which
            // RunViaMainWindow uses to start the message loop.
            EntryPoint entryPoint = new EntryPoint();

            //main loop assumes plugin initializes
            return entryPoint.Execute();
        }

        public int Execute()
        {

            // All services must be loaded here, before the stages below look them up with
            // GetService.
            Plugins.Engineering.ServiceManager = new ServiceManager();
            Plugins.Engineering.ServiceManager.LoadService(new PluginService());
            Plugins.Engineering.ServiceManager.LoadService(new SettingService());
            Plugins.Engineering.ServiceManager.LoadService(new DeviceService());
            Plugins.Engineering.ServiceManager.LoadService(new ControllerService());
            Plugins.Engineering.ServiceManager.LoadService(new WindowService());


            bool res = InitializePlugins();

            // An early return of -1 also skips UnloadAll, so services stay loaded on failure.
            if (!res) return -1;

            res = InitializeDevices();

            if (!res) return -1;

            res = RunViaMainWindow();

            if (!res) return -1;

            // This runs only after Application.Run returns, once the window loop has ended.
            Plugins.Engineering.ServiceManager.UnloadAll();

            return 0;
        }

        /// <summary>
        /// This only checks that the plugin service is present.
        /// </summary>
        public bool InitializePlugins()
        {
            PluginService pluginService =
                    Plugins.Engineering.GetService<PluginService>();

            if (pluginService == null) return false;

            return true;
        }

        public bool InitializeDevices()
        {
            DeviceService deviceService =
                    Plugins.Engineering.GetService<DeviceService>();

            if (deviceService == null) return false;

            ROVDevice rovDevice = new ROVDevice();
            deviceService.RegisterDevice(rovDevice);
            rovDevice.Connect();

            ControllerService controllerService =
                    Plugins.Engineering.GetService<ControllerService>();

            if (controllerService == null) return false;


            controllerService.AttachController(rovDevice);

            return true;
        }

        public bool RunViaMainWindow()
        {
            WindowService windowService =
                    Plugins.Engineering.GetService<WindowService>();

            if (windowService == null) return false;

            DeviceService deviceService =
                    Plugins.Engineering.GetService<DeviceService>();

            if (deviceService == null) return false;

            // The window binds to whatever device is registered under this name, looked up again
            // rather than taken from InitializeDevices.
            IDevice rovDevice = deviceService.GetDevice("DoFROV");
            windowService.MainWindow.DataContext = rovDevice;
            // Application.Run blocks until the application shuts down.
            Application.Current.Run(windowService.MainWindow);

            return true;
        }
    }
}
