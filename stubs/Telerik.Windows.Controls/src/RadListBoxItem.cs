// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): the item container of RadListBox,
// built on the WPF ListBoxItem.
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadListBoxItem : ListBoxItem
    {
    }
}
