/*
 * Declares a settings service class with no members.
 */
namespace EngineRoom.Settings
{
    public class SettingService
    {
    }
}
