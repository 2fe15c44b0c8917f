/*
 * Shows the labeling template editor for a view model. When that view model is a
 * TalrovelDialogViewModel, it receives Close so it can end the dialog itself.
 */
using Talrovel.Labeling.Data.Ui.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;
using System.Windows;

namespace Talrovel.Labeling.Data.Ui.Views
{

	public partial class BeschriftungsVorlagenEditorDialog : TalrovelDialog
	{
		public BeschriftungsVorlagenEditorDialog()
		{
			InitializeComponent();
		}

		public BeschriftungsVorlagenEditorDialog(BeschriftungsVorlagenEditorViewModel viewModel) : this()
		{
			DataContext = viewModel;

			if (viewModel is TalrovelDialogViewModel vm)
			{
				vm.CloseAction = Close;
			}
		}
	}
}
