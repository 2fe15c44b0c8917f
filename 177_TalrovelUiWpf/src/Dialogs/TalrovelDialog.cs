/*
 * Base window of the suite's dialogs: the views derive from it in XAML
 * (<dialogs:TalrovelDialog x:Class=...>) and set their view model as DataContext themselves.
 */
using System.ComponentModel;
using System.Windows;

namespace Talrovel.Ui.Wpf.Dialogs
{
  public class TalrovelDialog : Window, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Tells the bindings on the dialog itself that a property changed; an empty name means all.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
