/*
 * Declares a device with a name and a connect operation.
 */
namespace EngineRoom.Devices
{
    public interface IDevice
    {
        string Name { get; }

        void Connect();
    }
}
