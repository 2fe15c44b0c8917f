/*
 * Registers the hidden ExecuteContextMenu command, which reports itself as executable for any
 * parameter.
 */
using Talrovel.Services.DeveloperExceptionManager;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.UserInterface.KontextMenu;

namespace Talrovel.Studio.EntityModel.Commands
{
    [CommandRegistration("ExecuteContextMenu", Hidden = true)]
    public class ExecuteContextMenuItemCommand : CadEntityCommand
    {
        public ExecuteContextMenuItemCommand()
        {
        }

        /// <summary>
        /// Returns true for every parameter, including null, so the command is never disabled.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void ExecuteNonInteractive()
        {
        }
    }
}
