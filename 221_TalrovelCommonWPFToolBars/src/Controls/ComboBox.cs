/*
 * After every selection change, sets SelectedValue to the selected item itself, so bindings on
 * SelectedValue receive the whole item.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.WPF.ToolBars.Controls
{
    public class ComboBox : System.Windows.Controls.ComboBox
    {
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectedValue = SelectedItem;
        }
    }
}
