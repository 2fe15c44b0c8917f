namespace Talrovel.Ui.Wpf.Dialogs.MessageBox
{
  /// <summary>
  /// The buttons a message box offers (numbered like WPF's MessageBoxButton).
  /// </summary>
  public enum TalrovelMessageBoxButton
  {
    OK = 0,
    OKCancel = 1,
    YesNoCancel = 3,
    YesNo = 4
  }
}
