/*
 * The suite's message box: shows MessageBoxViewModel in a MessageBoxWindow over the application's
 * main window and returns the button the user chose; a box closed without one returns
 * defaultResult.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Ui.Wpf.Dialogs.MessageBox
{
  public partial class MessageBox : IMessageBox
  {
    public TalrovelMessageBoxResult Show(string messageBoxText, string caption = "Hinweis",
      TalrovelMessageBoxButton button = TalrovelMessageBoxButton.OK,
      TalrovelMessageBoxImage icon = TalrovelMessageBoxImage.None,
      TalrovelMessageBoxResult defaultResult = TalrovelMessageBoxResult.OK)
    {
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

      var window = new MessageBoxWindow { DataContext = viewModel };
      var owner = Application.Current?.MainWindow;
      if (owner != null && owner.IsVisible)
      {
        window.Owner = owner;
      }

      viewModel.CloseAction = window.Close;
      window.ShowDialog();

      return viewModel.DialogResult == TalrovelMessageBoxResult.None ? defaultResult : viewModel.DialogResult;
    }

    private static ImageSource GetImage(TalrovelMessageBoxImage icon)
    {
      Icon systemIcon;
      switch (icon)
      {
        case TalrovelMessageBoxImage.Error:
          systemIcon = SystemIcons.Error;
          break;
        case TalrovelMessageBoxImage.Question:
          systemIcon = SystemIcons.Question;
          break;
        case TalrovelMessageBoxImage.Warning:
          systemIcon = SystemIcons.Warning;
          break;
        case TalrovelMessageBoxImage.Information:
          systemIcon = SystemIcons.Information;
          break;
        default:
          return null;
      }

      return Imaging.CreateBitmapSourceFromHIcon(systemIcon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
    }
  }
}
