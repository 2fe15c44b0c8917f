/*
 * Hosts a disposable print preview control inside a window: SetPrintControl places it as the
 * window's content, and closing the window disposes it. Minimizing this window also minimizes the
 * application's main window, if one is set.
 */
namespace Talrovel.Core.Printing.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Threading;
    using Talrovel.Ui.Wpf.Dialogs;

    public partial class PrintPreviewDialog : TalrovelWindow
    {
        public PrintPreviewDialog()
        {
            this.InitializeComponent();
            this.StateChanged += Window_StateChanged;
        }

        // Verhindert, dass der PrintPreview beim Minimieren, mit dem Dialog mit hinunter geht.
        private static void Window_StateChanged(object sender, EventArgs e)
        {
            if (sender is Window window && window.WindowState == WindowState.Minimized && Application.Current.MainWindow != null)
            {
                Application.Current.MainWindow.WindowState = WindowState.Minimized;
            }
        }

        public void SetPrintControl(IDisposable printPreviewControl)
        {
            // The dialog takes ownership of the control here and disposes it when the window
            // closes.
            this.PrintPreviewControl.Content = printPreviewControl;
        }

        /// <summary>
        /// Only content that implements IDisposable is disposed; null content does nothing.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            (this.PrintPreviewControl.Content as IDisposable)?.Dispose();
        }
    }
}
