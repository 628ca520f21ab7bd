/*
 * Keeps registered devices in order and looks one up by exact, case-sensitive name.
 */
using System.Collections.Generic;
using System.Linq;

namespace EngineRoom.Devices
{
    public class DeviceService
    {
        private readonly List<IDevice> devices = new List<IDevice>();

        public void RegisterDevice(IDevice device)
        {
            devices.Add(device);
        }

        public IDevice GetDevice(string name)
        {
            // Returns the first match when names repeat, or null when none match.
            return devices.FirstOrDefault(device => device.Name == name);
        }
    }
}
