/*
 * Stores service objects in load order and finds them by type.
 */
using System.Collections.Generic;
using System.Linq;

namespace EngineRoom.Services
{
    public class ServiceManager
    {
        private readonly List<object> services = new List<object>();

        public void LoadService(object service)
        {
            services.Add(service);
        }

        public T GetService<T>() where T : class
        {
            // Returns the first loaded instance assignable to T, or null if there is none.
            return services.OfType<T>().FirstOrDefault();
        }

        public void UnloadAll()
        {
            services.Clear();
        }
    }
}
