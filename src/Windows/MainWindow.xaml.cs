/*
 * Builds the main window from its markup in the constructor.
 */
using System.Windows;

namespace EngineRoom.Windows
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
