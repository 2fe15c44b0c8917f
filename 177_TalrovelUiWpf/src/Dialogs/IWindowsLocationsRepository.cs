/*
 * Keeps the positions and sizes of windows by a window ID: ConfigureLocation puts a window where it
 * was stored, StoreLocation remembers where it is now.
 */
using System.Windows;

namespace Talrovel.Ui.Wpf.Dialogs
{
  public interface IWindowsLocationsRepository
  {
    void ConfigureLocation(Window window, string windowId);

    void StoreLocation(Window window, string windowId);
  }
}
