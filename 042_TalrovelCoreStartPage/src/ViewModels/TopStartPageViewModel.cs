/*
 * Backs the start page's top area by taking its services from the given project-list view model.
 * From them it builds the welcome text, the create and open commands, the optional
 * restore-from-zip command and the flag for showing recent projects. The application name, the
 * commands and that flag are fixed once in the constructor, so later changes to the services do
 * not reach them.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Talrovel.Core.StartPage.Model;
using Talrovel.Core.StartPage.Properties;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.StartPage.ViewModels;

public class TopStartPageViewModel : INotifyPropertyChanged
{
    public RecentProjectListViewModel RecentProjectListViewModel { get; }

    public IStartPageServices StartPageServices => RecentProjectListViewModel.StartPageServices;

    public string ApplicationName { get; }

    /// <summary>
    /// Inserts ApplicationName into the resource's format placeholder.
    /// </summary>
    public string Willkommen => string.Format(Resources.NewTopStartPageViewModel_Willkommen_Willkommen_bei_Studioversion, ApplicationName);

    public ICommand CreateProjectCommand { get; }

    public ICommand OpenProjectDialogCommand { get; }

    public ICommand RestoreProjectFromZipCommand { get; }

    public TopStartPageViewModel(RecentProjectListViewModel recentRecentProjectListViewModel)
    {
        RecentProjectListViewModel = recentRecentProjectListViewModel;
        var serviceEntries = recentRecentProjectListViewModel.StartPageServices;
        ApplicationName = serviceEntries.ApplicationName;
        OpenProjectDialogCommand = new DelegateCommand(serviceEntries.OpenProjectDialog);
        CreateProjectCommand = new DelegateCommand(serviceEntries.CreateProject);
        // Without a restore function the command stays null, and CanRestoreProjectFromZip then
        // reports false.
        if (serviceEntries.RestoreProjectFromZipFunc != null)
        {
            RestoreProjectFromZipCommand = new DelegateCommand(serviceEntries.RestoreProjectFromZipFunc);
        }
        ShowRecentProjectList = serviceEntries.ShowRecentProjectList;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public bool CanRestoreProjectFromZip => RestoreProjectFromZipCommand != null;

    public bool ShowRecentProjectList { get; }
}
