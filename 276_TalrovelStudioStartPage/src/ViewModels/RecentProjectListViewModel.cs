/*
 * Exposes the recent-project list of the project services to the view through two parameterized
 * commands. One opens the project file of the clicked item; the other removes the item from the
 * list. HasRecentProjects is computed on each read and raises no change notification of its own.
 */
using System.Linq;
using System.Windows.Input;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.StartPage.ViewModels
{
    public class RecentProjectListViewModel : ViewModelBase
    {
        #region constructors

        public RecentProjectListViewModel(Studio.Services.IProjectServices projectServices)
        {
            this.ProjectServices = projectServices;
            // Both commands receive the RecentProjectListItem that the view passes as the command
            // parameter.
            this.OpenSelectedProjectCommand = new DelegateCommand<RecentProjectListItem>(
                projekt =>
                {
                    this.ProjectServices.OpenProject(projekt.ProjektDateiPfad);
                });
            this.RemoveSelectedProjectCommand = new DelegateCommand<RecentProjectListItem>(
                projekt =>
                {
                    this.ProjectServices.RecentProjects.RemoveRecentProject(projekt);
                });
        }

        #endregion

        #region properties

        public Studio.Services.IProjectServices ProjectServices { get; }

        public ICommand OpenSelectedProjectCommand { get; set; }

        public ICommand RemoveSelectedProjectCommand { get; set; }

        public bool HasRecentProjects => this.ProjectServices.RecentProjects.RecentProjects.Any();

        #endregion
    }
}
