/*
 * Wraps the services' open and remove actions as commands whose parameter is the recent-project
 * item. It also offers a direct open method for code-behind callers.
 */
using System.Windows.Input;
using Talrovel.Core.StartPage.Model;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.StartPage.ViewModels;

public class RecentProjectListViewModel : ViewModelBase
{
    public IStartPageServices StartPageServices { get; }

    public RecentProjectListViewModel(IStartPageServices startPageServices)
    {
        StartPageServices = startPageServices;
        OpenSelectedProjectCommand = new DelegateCommand<IRecentProjectListItem>(startPageServices.OpenProject);
        RemoveSelectedProjectCommand = new DelegateCommand<IRecentProjectListItem>(startPageServices.RemoveProject);
    }

    public ICommand OpenSelectedProjectCommand { get; set; }

    public ICommand RemoveSelectedProjectCommand { get; set; }

    /// <summary>
    /// Called from ProjektVerwaltungsControl when a list item raises its open event.
    /// </summary>
    public void OpenSelectedProject(IRecentProjectListItem item)
    {
        StartPageServices.OpenProject(item);
    }
}
