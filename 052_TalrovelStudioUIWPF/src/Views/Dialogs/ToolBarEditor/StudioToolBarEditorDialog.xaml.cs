/*
 * A toolbar editor window that is hidden rather than closed, so one instance can be shown again
 * and again. Closing is cancelled and the window collapsed, and the view model's close action also
 * only collapses it. Show with a toolbar collection selects that collection in the editor first.
 * The keyboard button opens a new shortcut editor from the factory.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs.ToolBarEditor
{
    public partial class StudioToolBarEditorDialog: IToolbarEditorDialog
    {
        private readonly Func<StudioShortCutEditorDialog> _shortCutEditorDialogFactory;

        public StudioToolBarEditorDialog()
        {
            InitializeComponent();

            var viewModel = new TalrovelDialogViewModel();

            DataContext = viewModel;
            viewModel.CloseAction = () =>
            {
                Visibility = Visibility.Collapsed;
            };
        }

        public StudioToolBarEditorDialog(Func<StudioShortCutEditorDialog> shortCutEditorDialogFactory) : this()
        {
            _shortCutEditorDialogFactory = shortCutEditorDialogFactory;
        }

        public void Show(global::Talrovel.Common.WPF.ToolBars.Model.ToolBarItems.ToolbarItemCollection panel)
        {
            ToolbarEditorControl.SetSelectedItem(panel);
            Show();
        }

        /// <summary>
        /// Cancelling the close keeps the window object usable for a later Show.
        /// </summary>
        private void OnDialogClosing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Each click creates a new shortcut dialog and waits until it is closed. Through the
        /// parameterless constructor the factory stays null.
        /// </summary>
        private void BtnKeyboard_OnClick(object sender, RoutedEventArgs e)
        {
            _shortCutEditorDialogFactory.Invoke().ShowDialog();
        }

        void IToolbarEditorDialog.Show()
        {
            Show();
        }
    }
}
