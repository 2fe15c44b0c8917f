/*
 * Window for editing toolbar sets, opened through IToolBarSetEditorDialog; closing only hides it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using Talrovel.Ui.Wpf.Dialogs;

using Talrovel.Common.WPF.ToolBars.Services;

namespace Talrovel.Common.WPF.ToolBars.Views.Dialogs {
    /// <summary>
    /// Interaction logic for ToolbarSetEditorDialog.xaml
    /// </summary>
    public partial class ToolBarSetEditorDialog : TalrovelWindow, IToolBarSetEditorDialog {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolBarSetEditorDialog"/> class.
        /// </summary>
        public ToolBarSetEditorDialog() {
            InitializeComponent();
        }

        /// <summary>
        /// Called when [editor window closing].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void OnDialogClosing(object? sender, CancelEventArgs e) {
            // Cancelling the close and hiding instead keeps this instance, with its state, for the
            // next Show call through the interface.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        #region IToolBarSetEditorDialog
        /// <summary>
        /// Shows this instance.
        /// </summary>
        void IToolBarSetEditorDialog.Show() {
            // The explicit interface member calls the window's own Show through base.
            base.Show();
        }
        #endregion
    }
}
