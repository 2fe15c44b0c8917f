/*
 * Root view model that holds the left and top area view models and adds a homepage command and the
 * news feed address.
 */
using System.Diagnostics;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.StartPage.ViewModels;

public class StartPageViewModel : ViewModelBase
{
    public TopStartPageViewModel TopStartPageViewModel { get; }


    public StartPageViewModel(LeftStartPageViewModel leftStartPageViewModel, TopStartPageViewModel topStartPageViewModel)
    {
        this.TopStartPageViewModel = topStartPageViewModel;
        LeftStartPageViewModel = leftStartPageViewModel;
        NavigateToTalrovelHomepageCommand = new DelegateCommand(OnNavigateToTalrovelHomepage);
    }

    public LeftStartPageViewModel LeftStartPageViewModel { get; set; }

    public ICommand NavigateToTalrovelHomepageCommand { get; }

    /// <summary>
    /// Reached through TopStartPageViewModel, which reads its services from its
    /// RecentProjectListViewModel.
    /// </summary>
    public string NewsFeedsUrl => TopStartPageViewModel.StartPageServices.NewsFeedsUrl;

    private void OnNavigateToTalrovelHomepage()
    {
        // Shell execution opens the address in the default browser.
        Process.Start(new ProcessStartInfo { FileName = "https://www.talrovel.example/", UseShellExecute = true });
    }
}
