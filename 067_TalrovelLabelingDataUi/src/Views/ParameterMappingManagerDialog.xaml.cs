/*
 * Code-behind for the mapping manager dialog: its view model becomes the DataContext and receives
 * Close as CloseAction, and a list double-click opens the editor.
 */
using System.Windows.Input;
using Talrovel.Labeling.Data.Ui.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Labeling.Data.Ui.Views
{
    public partial class ParameterMappingManagerDialog : TalrovelDialog
    {
        public ParameterMappingManagerViewModel ViewModel => DataContext as ParameterMappingManagerViewModel;

        public ParameterMappingManagerDialog()
        {
            this.InitializeComponent();
        }

        public ParameterMappingManagerDialog(ParameterMappingManagerViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
            if (viewModel != null)
            {
                viewModel.CloseAction = Close;
            }
        }

        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Runs the edit command directly with no parameter; ViewModel is null when the
            // DataContext is of another type.
            ViewModel.EditVorlageCommand.Execute(null);
        }
    }
}
