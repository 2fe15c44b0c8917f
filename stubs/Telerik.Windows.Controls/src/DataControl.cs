// Stand-in for Telerik UI for WPF: the grid's data-control base (its ItemsSource property) and scrolling a row
// into view by index; the stand-in grid is WPF's DataGrid.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public static class DataControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = ItemsControl.ItemsSourceProperty;
    }

    public partial class RadGridView
    {
        public void BringIndexIntoView(int index)
        {
            if (index >= 0 && index < Items.Count)
            {
                ScrollIntoView(Items[index]);
            }
        }
    }
}
