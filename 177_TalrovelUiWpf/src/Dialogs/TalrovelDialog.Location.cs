/*
 * A dialog with AutoStoreLocation opens where the dialog of its WindowId was last closed (052's presets editor):
 * the locations repository is the one the shell sets.
 */
using System.ComponentModel;

namespace Talrovel.Ui.Wpf.Dialogs
{
  public partial class TalrovelDialog
  {
    public static IWindowsLocationsRepository WindowsLocationsRepository { get; set; }

    public bool AutoStoreLocation { get; set; }

    private string _windowId;

    /// <summary>Setting the ID of a dialog with AutoStoreLocation puts it where it was stored.</summary>
    public string WindowId
    {
      get => _windowId;
      set
      {
        _windowId = value;
        if (AutoStoreLocation && value != null)
          WindowsLocationsRepository?.ConfigureLocation(this, value);
      }
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      base.OnClosing(e);
      if (AutoStoreLocation && WindowId != null && !e.Cancel)
        WindowsLocationsRepository?.StoreLocation(this, WindowId);
    }
  }
}
