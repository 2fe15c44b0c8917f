/*
 * Bridges WPF ICommand bindings to the shared command interpreter. Execute only queues the stored
 * command string, and the base CanExecute allows that only while the interpreter has no active
 * command. The two subclasses add checks on the active project and its active document before
 * falling back to that base check. CanExecute is re-evaluated only when WPF signals a requery.
 */
using System;
using System.Windows.Input;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Engine.CommandModel.Adapter
{
    public class CommandAdapter : ICommand
    {
        public string CommandString { get; set; }

        /// <summary>
        /// Runs once, when the type is first used, so the service locator must already resolve
        /// ICommandInterpreter by then; every adapter instance shares the result.
        /// </summary>
        static CommandAdapter()
        {
            CommandInterpreter = ServiceLocator.Resolve<ICommandInterpreter>();
        }

        protected static ICommandInterpreter CommandInterpreter { get; set; }

        public CommandAdapter(string commandString)
        {
            CommandString = commandString;
        }

        #region Overrides of Command

        /// <summary>
        /// Handlers are forwarded to CommandManager.RequerySuggested, so bound controls recheck
        /// CanExecute on WPF's requery signal, for example after
        /// CommandManager.InvalidateRequerySuggested.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public virtual bool CanExecute(object parameter)
        {
            return CommandInterpreter.ActiveCommand == null;
        }

        public virtual void Execute(object parameter)
        {
            // The parameter is ignored; only the stored string is queued, and the interpreter
            // resolves and runs it later.
            CommandInterpreter.AddToCommandQueue(CommandString);
        }

        #endregion
    }

    public class DocumentIsOpenAdapter : CommandAdapter
    {
        public DocumentIsOpenAdapter(string commandString) : base(commandString)
        {
        }

        public override bool CanExecute(object parameter)
        {
            // The null checks short-circuit left to right, so ActiveDocument is read only when
            // ActiveProject exists.
            return StudioEngine.Projects.ActiveProject != null
                   && StudioEngine.Projects.ActiveProject.ActiveDocument != null
                   && base.CanExecute(parameter);
        }
    }

    public class ProjectIsOpenAdapter : CommandAdapter
    {
        public ProjectIsOpenAdapter(string commandString) : base(commandString)
        {
        }

        public override bool CanExecute(object parameter)
        {
            return StudioEngine.Projects.ActiveProject != null && base.CanExecute(parameter);
        }
    }
}
