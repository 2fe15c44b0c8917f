/*
 * Closes the active project through the injected project services by calling its Close method with
 * false, without asking the user anything.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("CloseProject", CommandAdapterType = typeof (ProjectIsOpenAdapter))]
    public class CloseProjectCommand : StudioCommand
    {
        private readonly IProjectServices _projectServices;

        public CloseProjectCommand(IProjectServices projectService)
        {
            _projectServices = projectService;
            PreventsProjectClosing = false;
        }

        public override void ExecuteNonInteractive()
        {
            // ActiveProject is used without a null check, so an active project must exist when
            // this runs.
            _projectServices.ActiveProject.Close(false);
        }
    }
}
