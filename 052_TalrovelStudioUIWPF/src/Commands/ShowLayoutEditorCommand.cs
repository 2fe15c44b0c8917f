/*
 * Registers EditLayout as a command that shows the layout editor dialog through the generic dialog
 * command, with no logic of its own.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.UI.WPF.Commands.Hidden;
using Talrovel.Studio.UI.WPF.Views.Dialogs;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "EditLayout" )]
    class ShowLayoutEditorCommand : ShowDialogCommand<LayoutEditorDialog>
    {
    }
}
