/*
 * Tells whether the dialog was opened modally (ShowDialog): the thread is modal while it is shown.
 */
using System;
using System.Windows.Interop;

namespace Talrovel.Ui.Wpf.Dialogs
{
  public partial class TalrovelDialog
  {
    public bool IsModalDialog { get; private set; }

    protected override void OnSourceInitialized(EventArgs e)
    {
      IsModalDialog = ComponentDispatcher.IsThreadModal;
      base.OnSourceInitialized(e);
    }
  }
}
