/*
 * Base window of the suite's dialogs: the views derive from it in XAML
 * (<dialogs:TalrovelDialog x:Class=...>) and set their view model as DataContext themselves.
 */
using System.Windows;

namespace Talrovel.Ui.Wpf.Dialogs
{
  public class TalrovelDialog : Window
  {
  }
}
