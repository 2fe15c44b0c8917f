/*
 * Adds multi-selection to the file dialog settings. StudioDialogFactory copies MultiSelect into
 * the Win32 open dialog and fills FileNames only after a confirmed result.
 */
namespace Talrovel.Studio.Engine.ViewModels.StandardDialogs
{
    using System.Collections.Generic;

    public class OpenFileDialogViewModel : FileDialogViewModel
    {
        private bool multiSelect;
        private IEnumerable<string> fileNames;

        public OpenFileDialogViewModel() { }

        public bool MultiSelect
        {
            get
            {
                return this.multiSelect;
            }

            set
            {
                this.multiSelect = value;
            }
        }

        /// <summary>
        /// Stays null until a confirmed open dialog fills it; with MultiSelect off it holds the one
        /// chosen name.
        /// </summary>
        public IEnumerable<string> FileNames
        {
            get
            {
                return this.fileNames;
            }

            set
            {
                this.fileNames = value;
            }
        }
    }
}
