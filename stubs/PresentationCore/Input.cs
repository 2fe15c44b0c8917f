// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): the command manager that the
// commands of the view models (177's DelegateCommand) register with; no input ever requeries them here.
namespace System.Windows.Input
{
    public static class CommandManager
    {
        public static event EventHandler RequerySuggested;

        public static void InvalidateRequerySuggested()
        {
            RequerySuggested?.Invoke(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// No keyboard here: no modifier key is ever held (the document archive, 112, asks after a load error).
    /// </summary>
    public static class Keyboard
    {
        public static ModifierKeys Modifiers => ModifierKeys.None;
    }
}
