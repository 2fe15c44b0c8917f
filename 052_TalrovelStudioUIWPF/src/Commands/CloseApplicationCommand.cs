/*
 * Registered command that closes the application by closing the static main window instance; it
 * can always execute, and its constructor sets PreventsProjectClosing to false.
 */
using System.Windows;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.UI.WPF.Views;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration("CloseApplication")]
    public class CloseApplicationCommand : StudioCommand
    {
        public CloseApplicationCommand()
        {
            PreventsProjectClosing = false;
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void ExecuteNonInteractive()
        {
            MainWindow.Instance.Close();
        }
    }
}
