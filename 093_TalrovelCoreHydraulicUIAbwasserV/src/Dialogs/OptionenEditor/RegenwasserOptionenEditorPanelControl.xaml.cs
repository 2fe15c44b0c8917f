/*
 * Code-behind for a panel whose layout lives in XAML. It adds one mouse handler on the
 * Regenspenden grid that first commits any open cell edit. It then passes the click on to the
 * group-header expander handling from the WpfTelerik extensions.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Common.WpfTelerik.Extensions;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für RegenwasserOptionenEditorPanelControl.xaml
    /// </summary>
    public partial class RegenwasserOptionenEditorPanelControl : UserControl
    {
        public RegenwasserOptionenEditorPanelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A pending edit is committed before the click reaches the group header, so an open cell
        /// edit is ended first. If the sender is not a RadGridView, the commit is skipped.
        /// </summary>
        private void Regenspenden_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as RadGridView)?.CommitEdit();

            // The element actually clicked is handed on; an OriginalSource that is not a
            // FrameworkElement arrives as null.
            RegenspendenGridView.HandleGroupHeaderExpanderClick(e.OriginalSource as FrameworkElement);
        }
    }
}
