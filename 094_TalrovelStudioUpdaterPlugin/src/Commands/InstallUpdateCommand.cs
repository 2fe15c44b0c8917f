/*
 * Runs an update check and, when the check returns true, closes the active project and then the
 * main window. The first command argument selects silent mode, which Plugin uses for automatic
 * checks.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Services;
using Talrovel.Studio.UI.WPF.Views;
using TalrovelUpdater2;

namespace Talrovel.Studio.UpdaterPlugin.Commands
{
    [CommandRegistration("CheckForUpdates")]
    public class InstallUpdateCommand : StudioCommand
    {
        public const string NoPopupMessages = "SILENT";
        private readonly IProjectServices _projectServices;

        public InstallUpdateCommand(IProjectServices projectServices)
        {
            _projectServices = projectServices;
            this.PreventsProjectClosing = false;
        }

        public override bool GetUserInput()
        {
            // The check is silent only when the first argument exactly equals SILENT, and the
            // check's boolean result is returned unchanged.
            return UpdateManager.CheckForUpdate(this.GetCommandArgs(1, null, null) == NoPopupMessages, null);
        }

        

        public override void ExecuteNonInteractive()
        {
            // If the project refuses to close, the method returns early and the main window stays
            // open.
            if (_projectServices.ActiveProject != null && !((DocumentBase)_projectServices.ActiveProject).Close(false))
            {
                return;
            }
            
            MainWindow.Instance.Close();
        }
    }
}
