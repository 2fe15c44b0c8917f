using Microsoft.Win32;

namespace Talrovel.Common.WPF.Dialogs
{
  /// <summary>The file open/save dialog of the application, as a service that commands get injected.</summary>
  public interface ITalrovelFileDialog
  {
    string Title { get; set; }

    string Filter { get; set; }

    string DefaultExt { get; set; }

    string InitialDirectory { get; set; }

    string FileName { get; set; }

    string[] FileNames { get; }

    bool? ShowOpenFileDialog();

    bool? ShowOpenFilesDialog();

    bool? ShowSaveFileDialog();
  }

  /// <summary>
  /// Shows the WPF open or save file dialog with the title, filter, default extension, folder and file
  /// name set here, and keeps the chosen file name(s).
  /// </summary>
  public class TalrovelFileDialog : ITalrovelFileDialog
  {
    public string Title { get; set; }

    public string Filter { get; set; }

    public string DefaultExt { get; set; }

    public string InitialDirectory { get; set; }

    public string FileName { get; set; }

    public string[] FileNames { get; private set; } = new string[0];

    public bool? ShowOpenFileDialog() => Show(new OpenFileDialog { Multiselect = false });

    public bool? ShowOpenFilesDialog() => Show(new OpenFileDialog { Multiselect = true });

    public bool? ShowSaveFileDialog() => Show(new SaveFileDialog());

    private bool? Show(FileDialog dialog)
    {
      dialog.Title = Title;
      dialog.Filter = Filter;
      dialog.DefaultExt = DefaultExt;
      dialog.InitialDirectory = InitialDirectory;
      dialog.FileName = FileName;
      bool? result = dialog.ShowDialog();
      if (result == true)
      {
        FileName = dialog.FileName;
        FileNames = dialog.FileNames;
      }
      return result;
    }
  }
}
