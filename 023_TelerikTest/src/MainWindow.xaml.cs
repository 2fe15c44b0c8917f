/*
 * Builds the main window, then adds one empty toolbar to its tray.
 */
using System.Windows;
using Telerik.Windows.Controls;

namespace TelerikTest
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the tray field from the markup.
            tray.Items.Add(new RadToolBar());
        }
    }
}
