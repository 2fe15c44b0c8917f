/*
 * Hidden command that opens the Bedarfsprofile editor on the application's ProgramData folder;
 * GetUserInput does the work and always returns true.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.KTS.UI.Views.Controls.Bedarfsprofile;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.KTS.Commands
{
    /// <summary>
    /// KTS Bedarfsprofile bearbeiten
    /// </summary> 
    [CommandRegistration("ShowDemandProfileManagement", Hidden = true)]
    class ShowBedarfsprofilVerwaltungCommand : StudioCommand
    {
        private readonly string _programDataPath;

        public ShowBedarfsprofilVerwaltungCommand(IApplicationFolders applicationFolders)
        {
            // The path is read once here, so this instance keeps the folder value it had at
            // construction.
            _programDataPath = applicationFolders.ProgramData;
        }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            BedarfsprofilVerwaltung.EditBedarfsprofile(_programDataPath);
            return true;
        }
    }
}
