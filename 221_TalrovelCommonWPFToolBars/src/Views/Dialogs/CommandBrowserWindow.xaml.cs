/*
 * Window for browsing toolbar commands, reporting as SelectedItem whatever the embedded
 * CommandBrowserControl has selected. It implements ICommandBrowserWindow explicitly.
 * OnWindowClosing hides it instead of closing it, so one instance can be shown again.
 */
using System.ComponentModel;
using System.Windows;

using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;

namespace Talrovel.Common.WPF.ToolBars.Views.Dialogs {
    /// <summary>
    /// Interaction logic for CommandBrowserWindow.xaml
    /// </summary>
    public partial class CommandBrowserWindow : TalrovelWindow, ICommandBrowserWindow {
        /// <summary>
        /// Gets the selected item.
        /// </summary>
        /// <value>The selected item.</value>
        public ToolBarControl? SelectedItem { get { return this.CommandBrowserControl.SelectedItem; } }

        public CommandBrowserWindow() {
            InitializeComponent();
        }

        /// <summary>
        /// Called when [window closing].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void OnWindowClosing(object? sender, CancelEventArgs e) {
            // Cancelling keeps the window alive, so SelectedItem stays readable after the user
            // closes it and Show or ShowDialog can reopen the same instance.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        #region ICommandBrowserWindow
        /// <summary>
        /// Shows this instance.
        /// </summary>
        void ICommandBrowserWindow.Show() {
            // The explicit members reach the window's own Show and ShowDialog through base.
            base.Show();
        }
        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>bool?.</returns>
        bool? ICommandBrowserWindow.ShowDialog() {
            return base.ShowDialog();
        }
        #endregion
    }
}
