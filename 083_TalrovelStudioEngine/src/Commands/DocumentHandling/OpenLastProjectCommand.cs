/*
 * Reopens a project picked from the recent-projects list. GetUserInput fills ProjectListItem from
 * a selection dialog over the recent projects unless a caller has already set it, and reports
 * whether an item is present. ExecuteNonInteractive then opens that item's file path. If the file
 * no longer exists, the user is asked whether to drop the entry from the list, and no project is
 * opened either way.
 */
using System.IO;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("OpenLastProject")]
    public class OpenLastProjectCommand : StudioCommand
    {
        private readonly IProjectServices _projectServices;
        private readonly ISelectionDialog _comboBoxSelection;
        private readonly IMessageBox _messageBox;

        public RecentProjectListItem ProjectListItem { get; set; }

        public OpenLastProjectCommand(IProjectServices projectServices, ISelectionDialog comboBoxSelection, IMessageBox messageBox)
        {
            _comboBoxSelection = comboBoxSelection;
            _messageBox = messageBox;
            _projectServices = projectServices;
            PreventsProjectClosing = false;
        }

        public override void ExecuteNonInteractive()
        {
            // ProjectListItem is dereferenced unguarded, so it must be non-null here, which a true
            // result from GetUserInput ensures.
            if (!File.Exists(ProjectListItem.ProjektDateiPfad))
            {
                // The item itself is formatted into the message, so its ToString supplies the
                // shown name. No is the default result, so only an explicit Yes removes the entry.
                if (_messageBox.Show(
                    string.Format("Das Projekt '{0}' wurde nicht gefunden. Soll es aus der Liste entfernt werden?",
                                  ProjectListItem), "Achtung", TalrovelMessageBoxButton.YesNo,
                    TalrovelMessageBoxImage.Question, TalrovelMessageBoxResult.No) == TalrovelMessageBoxResult.Yes)
                {
                    _projectServices.RecentProjects.RemoveRecentProject(ProjectListItem);
                }

                // Returning here skips OpenProject whichever answer the user gave.
                return;
            }


            _projectServices.OpenProject(ProjectListItem.ProjektDateiPfad);
        }

        public override bool GetUserInput()
        {
            // A preset item skips the dialog. If the dialog returns null, the method returns
            // false.
            if (ProjectListItem == null)
            {
                ProjectListItem = _comboBoxSelection.SelectSingle(_projectServices.RecentProjects.RecentProjects,
                                                                  "Projekt öffnen",
                                                                  selectedItem: null,
                                                                  comboBoxHeader:
                                                                      "Bitte wählen Sie das zu öffnende Projekt:");
            }

            return ProjectListItem != null;
        }
    }
}
