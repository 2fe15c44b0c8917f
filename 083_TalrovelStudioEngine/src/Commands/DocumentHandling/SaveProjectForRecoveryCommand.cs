/*
 * Writes a recovery file for a project while background tasks are disabled. If no project was
 * assigned to ProjectToSave before the command starts, OnStartingCommand falls back to the active
 * project.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Services.Application;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("SaveProjectForRecovery", Hidden = true)]
    public class SaveProjectForRecoveryCommand : StudioCommand
    {
        private readonly IProjectServices _projectServices;
        private readonly IApplicationController _applicationController;

        public SaveProjectForRecoveryCommand(IProjectServices projectServices, IApplicationController applicationController)
        {
            _projectServices = projectServices;
            _applicationController = applicationController;
        }

        public Project ProjectToSave { get; set; }

        public override void OnStartingCommand()
        {
            base.OnStartingCommand();
            // Runs before execution, so a project set by the caller takes precedence and the
            // active project is only the default.
            ProjectToSave = ProjectToSave ?? _projectServices.ActiveProject;
        }

        public override void ExecuteNonInteractive()
        {
            // The block is disposed when saving finishes or throws, which ends the period in which
            // background tasks are disabled.
            using (_applicationController.CreateBackgroundTasksDisabledBlock())
            {
                ProjectToSave.SaveAsRecoveryFile();
            }
        }
    }
}
