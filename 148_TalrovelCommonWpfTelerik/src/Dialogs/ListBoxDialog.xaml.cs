/*
 * List selection dialog shown modally with a ListBoxViewModel; double-clicking the list accepts
 * the dialog through the view model.
 */
using System.Windows.Input;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Ui.Wpf;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Common.WpfTelerik.Dialogs
{
    public partial class ListBoxDialog : TalrovelDialog
    {
        public ListBoxViewModel ViewModel { get; private set; }

        public ListBoxDialog()
        {
            InitializeComponent();
        }

        public bool? ShowDialog(ListBoxViewModel viewModel)
        {
            // The StandardCursor stays in place for the whole modal run and is disposed once the
            // dialog closes.
            using (new StandardCursor())
            {
                this.DataContext = viewModel;
                this.ViewModel = viewModel;
                return this.ShowDialog();
            }
        }

        /// <summary>
        /// ViewModel is null unless the dialog was opened through ShowDialog(viewModel), so the
        /// double-click needs that overload.
        /// </summary>
        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ViewModel.DialogResult = true;
            ViewModel.CloseAction();
        }
    }
}
