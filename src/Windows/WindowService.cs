/*
 * Creates one main window instance when the service is constructed.
 */
using System.Windows;

namespace EngineRoom.Windows
{
    public class WindowService
    {
        public Window MainWindow { get; } = new MainWindow();
    }
}
