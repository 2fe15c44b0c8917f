/*
 * Keeps RadComboBox's themed style and, after the base selection handling, restores the previously
 * selected item whenever a change leaves nothing selected while that item is still in Items.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Talrovel.Common.WpfTelerik.Controls
{
    /// <summary>
    /// Extension of RadComboBox to ignore null selections
    /// </summary>
    public class TalrovelComboBox : RadComboBox
    {
        public TalrovelComboBox()
            : base()
        {
            // Dynamically references the style keyed by RadComboBox, so the subclass keeps that
            // theme look.
            SetResourceReference(StyleProperty, typeof(RadComboBox));
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            //Hack: Ignore null selections
            if (e.Source is TalrovelComboBox comboBox && comboBox.SelectedItem == null && e.RemovedItems.Count > 0 && comboBox.Items.Count > 0 && comboBox.Items.Contains(e.RemovedItems[0]))
            {
                comboBox.SelectedItem = e.RemovedItems[0];
            }
        }
    }
}
