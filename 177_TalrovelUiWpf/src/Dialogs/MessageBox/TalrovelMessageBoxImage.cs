namespace Talrovel.Ui.Wpf.Dialogs.MessageBox
{
  /// <summary>
  /// The symbol a message box shows (numbered like WPF's MessageBoxImage, whose synonyms share a
  /// value).
  /// </summary>
  public enum TalrovelMessageBoxImage
  {
    None = 0,
    Error = 16,
    Stop = 16,
    Question = 32,
    Warning = 48,
    Exclamation = 48,
    Information = 64
  }
}
