/*
 * Window for editing toolbars. Show(panel) selects the given item collection in the embedded
 * editor control before showing the window. The explicit IToolbarEditorDialog.Show shows it with
 * the current selection. OnDialogClosing turns a close into a hide, so the instance keeps its
 * state between uses.
 */
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls;

using Talrovel.Ui.Wpf.Dialogs;

using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Services;


namespace Talrovel.Common.WPF.ToolBars.Views.Dialogs {
    /// <summary>
    /// Interaction logic for ToolbarEditorDialog.xaml
    /// </summary>
    public partial class ToolBarEditorDialog : TalrovelWindow, IToolbarEditorDialog {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolBarEditorDialog"/> class.
        /// </summary>
        public ToolBarEditorDialog() {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the specified panel.
        /// </summary>
        /// <param name="panel">The panel.</param>
        public void Show(ToolbarItemCollection panel) {
            // Selecting first means the editor opens on the requested panel.
            this.ToolbarEditorControl.SetSelectedItem(panel);
            base.Show();
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, RoutedEventArgs e) {
            // Close raises the Closing event, so when OnDialogClosing handles it the window is
            // only hidden.
            base.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnShortCutEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnShortCutEditor_Click(object sender, RoutedEventArgs e) {
            Window _window = new ShortCutEditorDialog();
            // With this window as owner the shortcut dialog stays above it; ShowDialog blocks here
            // until that dialog closes.
            _window.Owner = this;
            _window.ShowDialog();
        }

        /// <summary>
        /// Called when [editor window closing].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void OnDialogClosing(object? sender, CancelEventArgs e) {
            // Cancelling the close keeps this instance usable for the next Show.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        #region IToolbarEditorDialog
        /// <summary>
        /// Shows this instance.
        /// </summary>
        void IToolbarEditorDialog.Show() {
            // Shows the window without touching the editor's selection.
            base.Show();
        }
        #endregion
    }
}
