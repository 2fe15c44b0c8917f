/*
 * Forwards an open request from the recent-project list to the top area view model held in the
 * DataContext.
 */
using System.Windows.Controls;

namespace Talrovel.Core.StartPage.Views.Controls;

public partial class ProjektVerwaltungsControl : UserControl
{
    public ProjektVerwaltungsControl()
    {
        InitializeComponent();
    }

    private void RecentProjectListControl_OnOpenRecentProjectEvent(object sender, Model.IRecentProjectListItem e)
    {
        // A hard cast, so a DataContext of another type throws; a null DataContext is skipped by
        // the null-conditional call.
        var vm = (ViewModels.TopStartPageViewModel)DataContext;
        vm?.RecentProjectListViewModel.OpenSelectedProject(e);
    }
}
