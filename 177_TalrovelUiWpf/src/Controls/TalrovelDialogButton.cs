/*
 * The cancel button of the suite's dialogs (093's drain placement dialogs place it with no more
 * than a name): it is the dialog's cancel button, so a click or Escape closes a modal dialog
 * without a result, and it shows the suite's "Abbrechen".
 */
using System.Windows.Controls;

namespace Talrovel.Ui.Wpf.Controls
{
  public class TalrovelDialogButton : Button
  {
    public TalrovelDialogButton()
    {
      IsCancel = true;
      Content = Properties.Resources.CancelButtonText;
    }
  }
}
