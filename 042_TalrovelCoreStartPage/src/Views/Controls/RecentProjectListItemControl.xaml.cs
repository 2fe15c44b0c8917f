/*
 * Turns the OpenRecentProject command, invoked with a recent-project item as its parameter, into
 * OpenRecentProjectEvent for listeners such as the parent list.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.StartPage.Model;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.StartPage.Views.Controls;

public partial class RecentProjectListItemControl : UserControl
{
    public ICommand OpenRecentProject { get; }

    public event EventHandler<IRecentProjectListItem> OpenRecentProjectEvent;


    public RecentProjectListItemControl()
    {
        // Created before InitializeComponent so it already exists when the XAML loads, since the
        // property raises no change notification.
        OpenRecentProject = new DelegateCommand<IRecentProjectListItem>(OnOpenRecentProject);
        InitializeComponent();
    }

    private void OnOpenRecentProject(IRecentProjectListItem item)
    {
        OpenRecentProjectEvent?.Invoke(this, item);
    }
}
