/*
 * Keeps a folder picker's start folder and its chosen folder, each stored through SetField.
 */
namespace Talrovel.Studio.Engine.ViewModels.StandardDialogs
{
    public class FolderBrowserViewModel : DialogViewModel
    {
        private string initialDirectory;
        private string selectedDirectory;

        public string InitialDirectory
        {
            get
            {
                return this.initialDirectory;
            }

            set
            {
                // The lambda names the property to SetField as an expression rather than as a
                // string.
                this.SetField(ref this.initialDirectory, value, () => this.InitialDirectory);
            }
        }

        public string SelectedDirectory
        {
            get
            {
                return this.selectedDirectory;
            }

            set
            {
                this.SetField(ref this.selectedDirectory, value, () => this.SelectedDirectory);
            }
        }
    }
}
