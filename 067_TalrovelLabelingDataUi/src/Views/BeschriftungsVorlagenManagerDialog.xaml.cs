/*
 * Uses the template manager view model as DataContext and gives a TalrovelDialogViewModel the
 * window's Close. Double-clicking the list runs the edit command.
 */
using Talrovel.Labeling.Data.Ui.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;
using System.Windows;
using System.Windows.Input;

namespace Talrovel.Labeling.Data.Ui.Views
{
	public partial class BeschriftungsVorlagenManagerDialog : TalrovelDialog
	{
		/// <summary>
		/// Null when DataContext is not a BeschriftungsVorlagenManagerViewModel.
		/// </summary>
		public BeschriftungsVorlagenManagerViewModel ViewModel => DataContext as BeschriftungsVorlagenManagerViewModel;
		public BeschriftungsVorlagenManagerDialog()
		{
			InitializeComponent();
		}

		public BeschriftungsVorlagenManagerDialog(BeschriftungsVorlagenManagerViewModel viewModel) : this()
		{
			DataContext = viewModel;

			if (viewModel is TalrovelDialogViewModel vm)
			{
				vm.CloseAction = Close;
			}
		}

		private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			ViewModel.EditVorlageCommand.Execute(null);
		}
	}
}
