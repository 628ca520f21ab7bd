/*
 * Holds a vehicle's four motion values and notifies listeners when they change; Move takes effect
 * only after Connect has set IsConnected.
 */
using System.ComponentModel;

namespace EngineRoom.Devices
{
    public class ROVDevice : IDevice, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; } = "DoFROV";

        public bool IsConnected { get; private set; }

        public double Surge { get; private set; }

        public double Sway { get; private set; }

        public double Heave { get; private set; }

        public double Yaw { get; private set; }

        public void Connect()
        {
            IsConnected = true;
        }

        public void Move(double surge, double sway, double heave, double yaw)
        {
            // Calls made before Connect are dropped, so all values stay at zero.
            if (!IsConnected) return;

            Surge = surge;
            Sway = sway;
            Heave = heave;
            Yaw = yaw;
            // A null property name signals that every property may have changed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        }
    }
}
