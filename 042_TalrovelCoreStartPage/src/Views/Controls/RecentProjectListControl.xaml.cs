/*
 * Re-raises an item's open event as its own OpenRecentProjectEvent, passing the same item and
 * using this list control as the sender.
 */
using System;
using System.Windows.Controls;
using Talrovel.Core.StartPage.Model;

namespace Talrovel.Core.StartPage.Views.Controls;

public partial class RecentProjectListControl : UserControl
{
    public RecentProjectListControl()
    {
        InitializeComponent();
    }

    public event EventHandler<IRecentProjectListItem> OpenRecentProjectEvent;

    private void RecentProjectListItemControl_OnOpenRecentProjectEvent(object sender, IRecentProjectListItem e)
    {
        OpenRecentProjectEvent?.Invoke(this, e);
    }
}
