// Stand-in for Telerik UI for WPF: the search panel switch of RadGridView, its visibility event and the command
// that clears the search text. The stand-in grid draws no search panel; it keeps the switch and reports its changes.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public partial class RadGridView
    {
        private bool _showSearchPanel;

        public bool ShowSearchPanel
        {
            get => _showSearchPanel;
            set
            {
                if (_showSearchPanel == value)
                {
                    return;
                }

                _showSearchPanel = value;
                SearchPanelVisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(value ? Visibility.Visible : Visibility.Collapsed));
            }
        }

        public event EventHandler<VisibilityChangedEventArgs> SearchPanelVisibilityChanged;
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(Visibility newVisibility)
        {
            NewVisibility = newVisibility;
        }

        public Visibility NewVisibility { get; }
    }

    public class GridViewSearchPanel : Control
    {
    }
}

namespace Telerik.Windows.Controls.GridView.SearchPanel
{
    public static class GridViewSearchPanelCommands
    {
        public static RoutedUICommand ClearSearchValue { get; } = new RoutedUICommand("ClearSearchValue", nameof(ClearSearchValue), typeof(GridViewSearchPanelCommands));
    }
}
