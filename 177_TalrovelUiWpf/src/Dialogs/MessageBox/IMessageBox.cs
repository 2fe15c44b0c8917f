namespace Talrovel.Ui.Wpf.Dialogs.MessageBox
{
  /// <summary>
  /// Shows a message and returns the button the user closed it with; handed to commands and views
  /// so that they can be driven without a window.
  /// </summary>
  public interface IMessageBox
  {
    TalrovelMessageBoxResult Show(string messageBoxText, string caption = "Hinweis",
      TalrovelMessageBoxButton button = TalrovelMessageBoxButton.OK,
      TalrovelMessageBoxImage icon = TalrovelMessageBoxImage.None,
      TalrovelMessageBoxResult defaultResult = TalrovelMessageBoxResult.OK);
  }
}
