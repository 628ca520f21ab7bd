/*
 * Exposes one static ServiceManager; set it before calling GetService, which forwards to it.
 */
using EngineRoom.Services;

namespace EngineRoom.Plugins
{
    public static class Engineering
    {
        public static ServiceManager ServiceManager { get; set; }

        public static T GetService<T>() where T : class
        {
            return ServiceManager.GetService<T>();
        }
    }
}
