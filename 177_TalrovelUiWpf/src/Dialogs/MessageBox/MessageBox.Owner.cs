/*
 * The message box shown over a given owner window; with no owner it is the plain Show, which
 * takes the application's main window.
 */
using System.Windows;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Ui.Wpf.Dialogs.MessageBox
{
  public partial class MessageBox
  {
    public TalrovelMessageBoxResult Show(string messageBoxText, string caption, TalrovelMessageBoxButton button,
      TalrovelMessageBoxImage icon, TalrovelMessageBoxResult defaultResult, Window owner)
    {
      if (owner == null)
      {
        return Show(messageBoxText, caption ?? "Hinweis", button, icon, defaultResult);
      }

      var viewModel = new MessageBoxViewModel
      {
        HeaderText = caption,
        MessageBoxText = messageBoxText ?? string.Empty,
        Image = GetImage(icon),
        IsOkButtonVisible = button == TalrovelMessageBoxButton.OK || button == TalrovelMessageBoxButton.OKCancel,
        IsCancelButtonVisible = button == TalrovelMessageBoxButton.OKCancel || button == TalrovelMessageBoxButton.YesNoCancel,
        IsYesButtonVisible = button == TalrovelMessageBoxButton.YesNo || button == TalrovelMessageBoxButton.YesNoCancel,
        IsNoButtonVisible = button == TalrovelMessageBoxButton.YesNo || button == TalrovelMessageBoxButton.YesNoCancel,
      };

      var window = new MessageBoxWindow { DataContext = viewModel, Owner = owner };
      viewModel.CloseAction = window.Close;
      window.ShowDialog();

      return viewModel.DialogResult == TalrovelMessageBoxResult.None ? defaultResult : viewModel.DialogResult;
    }
  }
}
