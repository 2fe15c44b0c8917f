/*
 * Base window of the suite's dialogs: the views derive from it in XAML
 * (<dialogs:TalrovelDialog x:Class=...>) and set their view model as DataContext themselves.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Ui.Wpf.Dialogs
{
  public partial class TalrovelDialog : Window, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Tells the bindings on the dialog itself that a property changed; an empty name means all.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public TalrovelDialog()
    {
      // A dialog view model as DataContext closes the dialog through its CloseAction; shown modally,
      // its DialogResult becomes the dialog's result.
      DataContextChanged += (sender, e) =>
      {
        if (e.NewValue is TalrovelDialogViewModel viewModel)
        {
          viewModel.CloseAction = () =>
          {
            try
            {
              DialogResult = viewModel.DialogResult;
            }
            catch (InvalidOperationException)
            {
              Close();
            }
          };
        }
      };
    }
  }
}
