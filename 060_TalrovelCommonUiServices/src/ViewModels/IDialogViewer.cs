/*
 * Shows a dialog for a view model derived from TalrovelDialogViewModel and reports a non-nullable
 * bool result.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Common.UiServices.ViewModels
{
  public interface IDialogViewer<TViewModel> where TViewModel : TalrovelDialogViewModel
  {
    bool ShowDialog(TViewModel viewModel);

    bool ShowDialog();

    TViewModel ViewModel { get; }
  }
}
