/*
 * Registers SaveAllDocuments behind ProjectIsOpenAdapter. CanExecute returns TrueIfProjectOpen, so
 * the command is available only while a project is open, and its ExecuteNonInteractive is empty.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Services;
using Talrovel.Studio.Engine.Services.Logging;
using Talrovel.Studio.Engine.Services.Service.Base;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("SaveAllDocuments", new Type[] { }, CommandAdapterType = typeof(ProjectIsOpenAdapter))]
    public class SaveAllDocumentsCommand : CommandModel.StudioCommand
    {
        public SaveAllDocumentsCommand(IProjectServices projectServices)
    {
        // Log is injected as a property after construction, so it is null here and nothing is
        // logged.
        Log?.Debug("Constructing " + this);
    }

        public override bool CanExecute(object parameter)
        {
            return TrueIfProjectOpen;
        }

        public override void ExecuteNonInteractive() { }
    }
}
