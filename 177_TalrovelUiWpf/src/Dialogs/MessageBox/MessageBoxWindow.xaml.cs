namespace Talrovel.Ui.Wpf.Dialogs.MessageBox
{
  /// <summary>
  /// The window of <see cref="MessageBox"/>; its DataContext is a MessageBoxViewModel.
  /// </summary>
  public partial class MessageBoxWindow
  {
    public MessageBoxWindow()
    {
      InitializeComponent();
    }
  }
}
