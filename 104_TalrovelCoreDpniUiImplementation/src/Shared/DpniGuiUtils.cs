/*
 * Shows message boxes owned by the application's main window. ShowHerstellerNotSetMessage shows a
 * resource-based OK notice with an asterisk icon and ignores which button was pressed.
 */
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using System.Windows;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  public static class DpniGuiUtils
  {
    public static MessageBoxResult ShowMessage(
      string messageBoxText,
      string caption,
      MessageBoxButton button,
      MessageBoxImage icon)
    {
      return MessageBox.Show(Application.Current.MainWindow, messageBoxText, caption, button, icon);
    }

    public static void ShowHerstellerNotSetMessage()
    {
      DpniGuiUtils.ShowMessage(Resources.Message_zunächst_Herstellerauswahl_aufrufen, Resources.MessageBoxCaption_Hinweis, MessageBoxButton.OK, MessageBoxImage.Asterisk);
    }
  }
}
