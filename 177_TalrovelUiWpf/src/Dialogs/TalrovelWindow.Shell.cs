/*
 * What the suite's windows share: property change notification, the scaling of the window's content
 * (mouse wheel and keys through WindowScaling) and the owner, which is the application's main window
 * unless a window overrides SetOwner.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Talrovel.Ui.Wpf.Services;

namespace Talrovel.Ui.Wpf.Dialogs
{
  public partial class TalrovelWindow : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The scaling of the window's content; null until the window is initialized or when it has no content element.
    /// </summary>
    public WindowScaling WindowScaling { get; private set; }

    protected void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected override void OnInitialized(EventArgs e)
    {
      base.OnInitialized(e);
      if (Content is FrameworkElement mainChild)
      {
        WindowScaling = new WindowScaling();
        WindowScaling.OnInitializedComponent(this, mainChild, ScalingValue.DefaultInstance);
      }
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
      base.OnSourceInitialized(e);
      var mainWindow = Application.Current?.MainWindow;
      if (Owner == null && mainWindow != null && mainWindow != this && mainWindow.IsLoaded)
      {
        SetOwner(mainWindow);
      }
    }

    /// <summary>
    /// Makes the given window the owner of this one.
    /// </summary>
    protected virtual void SetOwner(Window newOwner)
    {
      Owner = newOwner;
    }
  }
}
