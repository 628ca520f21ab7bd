/*
 * Declares a plugin service class with no members.
 */
namespace EngineRoom.Plugins
{
    public class PluginService
    {
    }
}
