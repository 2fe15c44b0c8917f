/*
 * Registers the CloseProject command with ProjectIsOpenAdapter as its adapter, as a StudioCommand
 * whose ExecuteNonInteractive does nothing.
 */
using System;
using System.Windows;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.Services.Logging;
using Talrovel.Studio.Engine.Services.Service.Base;
using Talrovel.Studio.Services;
using Environment = System.Environment;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("CloseProject", new Type[] { }, CommandAdapterType = typeof(ProjectIsOpenAdapter))]
    public class CloseProjectCommand : CommandModel.StudioCommand
    {
        public CloseProjectCommand(IProjectServices projectService)
        {
            // Log is a [Dependency] property that Unity fills only after the constructor returns,
            // so it is null here and the null-conditional call skips logging.
            Log?.Debug("Constructing " + this);
        }

        public override void ExecuteNonInteractive() { }
    }
}
