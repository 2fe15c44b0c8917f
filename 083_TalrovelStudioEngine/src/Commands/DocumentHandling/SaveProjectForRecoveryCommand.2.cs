/*
 * Saves ProjectToSave by calling Save(true) from a hidden command. ProjectToSave must be set
 * before the command runs: OnStartingCommand, which StudioCommand schedules on the UI-thread
 * scheduler, throws if the project is not open. ExecuteNonInteractive performs the save.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Commands;
using Talrovel.Studio.Engine.Documents;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Services.Logging;
using Talrovel.Studio.Services;
using Environment = System.Environment;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("SaveProjectForRecovery", new Type[] { }, Hidden = true)]
    public class SaveProjectForRecoveryCommand : CommandModel.StudioCommand
    {
		#region Properties

		public Project ProjectToSave { get; set; }
		// Returns null, so this command has no help file.
		public override string HelpFile { get { return null; } }

		#endregion Properties

        public SaveProjectForRecoveryCommand(IProjectServices projectServices)
        {
            Log?.Debug("Constructing " + this);
        }

        public override void OnStartingCommand()
        {
            // A null ProjectToSave throws NullReferenceException instead, and either exception
            // reaches HandleException through the faulted continuation in StudioCommand.
            if (ProjectToSave.IsOpen == false) throw new Exception("Project is not opened - save recovery info not possible.");
        }


        public override void ExecuteNonInteractive()
        {
             ProjectToSave.Save(true);
        }

    }
}
