// Stand-in for WPF's PresentationFramework.dll under Mono (which has no WPF): the application object and
// the message box, with the members the simulation core (062) and its report (009) call, written from those calls.
using System.Windows.Threading;

namespace System.Windows
{
    /// <summary>
    /// No WPF application runs under Mono: Current stays null, so callers run their work on the calling
    /// thread.
    /// </summary>
    public class Application
    {
        public static Application Current { get; private set; }

        public Dispatcher Dispatcher { get; } = Dispatcher.CurrentDispatcher;

        // No window is shown: the document archive (112) then opens with a silent progress display.
        public Window MainWindow { get; set; }

        // The Studio's application (added/TalrovelStudio) starts in OnStartup; no window and no message loop run here,
        // so Run returns once the start has run and Shutdown has nothing to end.
        public int Run()
        {
            OnStartup(new StartupEventArgs());
            return 0;
        }

        protected virtual void OnStartup(StartupEventArgs e) { }

        public void Shutdown() { }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7
    }

    public enum MessageBoxButton
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4
    }

    public enum MessageBoxImage
    {
        None = 0,
        Hand = 16,
        Question = 32,
        Exclamation = 48,
        Asterisk = 64
    }

    /// <summary>
    /// Writes the message to the error output instead of showing it; the answer is OK, or the default button
    /// where one is named.
    /// </summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption)
        {
            Console.Error.WriteLine(caption + ": " + messageBoxText);
            return MessageBoxResult.OK;
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return Show(messageBoxText, caption);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            Show(messageBoxText, caption);
            return defaultResult;
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            return Show(messageBoxText, caption);
        }

        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, string.Empty);
        }
    }
}
