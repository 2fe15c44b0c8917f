/*
 * Wraps a StudioCommand as a QuickFix by handing its name and description to the base class and
 * running it with a null parameter. The action captures the constructor argument, so reassigning
 * Command later does not change what runs, and a null command fails at construction.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.Services.MessageLogger
{
    public class CommandToQuickFixAdapter : Talrovel.Common.UiServices.Messages.QuickFix
    {
        public StudioCommand Command { get; set; }

        public CommandToQuickFixAdapter(StudioCommand command)
            : base(command.Name, command.Description, () => command.Execute(null), false)
        {
            Command = command;
        }        

        /// <summary>
        /// Only checks that a command is assigned; the command's own readiness and the parameter
        /// are not consulted.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return Command != null;
        }
    }
}
