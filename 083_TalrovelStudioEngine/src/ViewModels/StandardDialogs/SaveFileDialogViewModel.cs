/*
 * Sets the defaults for a save dialog: the file need not exist yet, but its folder must, and every
 * file type is shown.
 */
namespace Talrovel.Studio.Engine.ViewModels.StandardDialogs
{
	public class SaveFileDialogViewModel : FileDialogViewModel
	{
		public SaveFileDialogViewModel()
		{
			this.Title = "Speichern unter";
			this.CheckFileExists = false;
			this.CheckPathExists = true;
			this.Filter = "Alle Dateien|*.*";
			this.OkButtonText = "Speichern";
			this.FileName = "";
		}
	}
}
