/*
 * Base window of the suite's non-dialog windows (main window, tool bar editors, info window): the
 * views derive from it in XAML (<dialogs:TalrovelWindow x:Class=...>) and in code-behind.
 */
using System.Windows;

namespace Talrovel.Ui.Wpf.Dialogs
{
  public partial class TalrovelWindow : Window
  {
  }
}
