/*
 * Opens the command browser dialog, fills its view model with all command registrations, and
 * queues the command the user picks for the interpreter.
 */
using Talrovel.Studio.UI.WPF.Extensions;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.UI.WPF.Views.Dialogs;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration("Help")]
    public class ShowCommandBrowserCommand : StudioCommand
    {
        readonly CommandBrowserDialog _dialog;

        public ShowCommandBrowserCommand(CommandBrowserDialog dialog)
        {
            _dialog = dialog;
        }


        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override bool GetUserInput()
        {
            // The first argument is both mode switch and search text. 'hidden' or 'admin', in any
            // case, set the matching flag and are not used as a search key. Any other value,
            // including null, becomes the search key.
            string searchKey = GetCommandArgs( 1 );
            // die hidden Kommandos rausfinden
            bool showHiddenCommands = string.Compare( searchKey, "hidden", true ) == 0;
            bool adminMode = string.Compare( searchKey, "admin", true ) == 0;

            // Hidden und Search-Flag setzen
            _dialog.ViewModel.ShowHiddenCommands = showHiddenCommands;
            _dialog.ViewModel.AdminMode = adminMode;
            _dialog.ViewModel.AllAvailableCommands = CommandInterpreter.CommandRegistrations;
            if ( !showHiddenCommands && !adminMode )
                _dialog.ViewModel.SearchKey = searchKey;

            // Dialog anzeigen
            if ( _dialog.ShowDialog() == true && _dialog.ViewModel.SelectedCommand != null )
                CommandInterpreter.AddToCommandQueue( _dialog.ViewModel.SelectedCommand.CommandString );

            return true;
        }


        public override void ExecuteNonInteractive()
        {
        }
    }
}
