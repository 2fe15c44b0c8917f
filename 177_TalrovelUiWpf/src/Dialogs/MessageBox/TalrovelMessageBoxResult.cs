namespace Talrovel.Ui.Wpf.Dialogs.MessageBox
{
  /// <summary>
  /// The button with which the user closed a message box.
  /// </summary>
  public enum TalrovelMessageBoxResult
  {
    None = 0,
    OK = 1,
    Cancel = 2,
    Yes = 6,
    No = 7
  }
}
