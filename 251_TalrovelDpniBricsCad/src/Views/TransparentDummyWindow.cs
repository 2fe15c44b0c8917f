/*
 * A borderless, all but transparent window laid over BricsCAD's main window while the calculation
 * document runs an asynchronous operation, so the drawing takes no input meanwhile (written from
 * its caller, DocumentViewModel, in the namespace it imports). Show(mainWindow, false) closes it.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace Talrovel.Dpni.BricsCad.Views
{
    public class TransparentDummyWindow : Window
    {
        private static TransparentDummyWindow _instance;

        public static void Show(Bricscad.Windows.Window mainWindow, bool show)
        {
            if (!show)
            {
                _instance?.Close();
                _instance = null;
                return;
            }

            if (_instance != null)
                return;

            _instance = new TransparentDummyWindow
            {
                WindowStyle = WindowStyle.None,
                AllowsTransparency = true,
                Background = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255)),
                ShowInTaskbar = false,
                WindowState = WindowState.Maximized
            };
            new WindowInteropHelper(_instance).Owner = mainWindow.Handle;
            _instance.Show();
        }
    }
}
