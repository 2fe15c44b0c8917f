/*
 * Command that starts the project wizard. It may run only while no other command is active, and it
 * does not mark itself as preventing the project from closing.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    /// <summary>
    /// Creates a project through the project wizard that a plug-in registers.
    /// </summary>
    [CommandRegistration("CreateProject")]
    public class CreateProjectCommand : StudioCommand
    {
        private readonly IUnityContainer _unityContainer;

        public CreateProjectCommand(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
            PreventsProjectClosing = false;
        }

        public override bool CanExecute(object parameter)
        {
            // Any command still running blocks the wizard.
            return CommandInterpreter.ActiveCommand == null;
        }

        public override void ExecuteNonInteractive()
        {
            // The wizard is resolved from the container given at construction, on each run rather
            // than when the command is created.
            _unityContainer.Resolve<ICreateProjectWizard>().Execute();
        }
    }
}
