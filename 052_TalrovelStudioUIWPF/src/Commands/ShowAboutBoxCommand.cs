/*
 * Shows the about dialog through the generic dialog command; CanExecute always returns true, so
 * the command is always enabled.
 */
using Talrovel.Common;

using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.UI.WPF.Commands.Hidden;
using Talrovel.Studio.UI.WPF.Views.Dialogs;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "ShowApplicationInformation" )]
    public class ShowAboutBoxCommand : ShowDialogCommand<AboutBoxDialog>
    {
        public override bool CanExecute( object parameter )
        {
            return true;
        }
    }
}
