/*
 * Lets a dialog run its own steps around the modal show (the options editors load their view
 * model first and act on the result afterwards): Window.ShowDialog is not virtual.
 */
namespace Talrovel.Ui.Wpf.Dialogs
{
  public partial class TalrovelDialog
  {
    public new virtual bool? ShowDialog() => base.ShowDialog();
  }
}
