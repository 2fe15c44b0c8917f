namespace Talrovel.Studio.Engine.ViewModels.StandardDialogs
{
    public abstract class FileDialogViewModel
    {
        private string title;
        private string filter;
        private string defaultExt;
        private string fileName;
        private string initialDirectory;
        private int filterIndex;

        private string recentDirectory;

        protected FileDialogViewModel() { }

        /// <summary>
        /// Gets or sets the file dialog box title.
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                this.title = value;
            }
        }

        /// <summary>
        /// Gets or sets the current file name filter string,
        /// which determines the choices that appear in the "Save as file type"
        /// or "Files of type" box in the dialog box.
        /// </summary>
        public string Filter
        {
            get
            {
                return this.filter;
            }

            set
            {
                this.filter = value;
            }
        }

        /// <summary>
        /// Gets or sets the default file extension to be
        /// appended to file names if the user fails to type an extension.
        /// </summary>
        public string DefaultExt
        {
            get
            {
                return this.defaultExt;
            }

            set
            {
                this.defaultExt = value;
            }
        }

        /// <summary>
        /// Gets or sets a string containing the file name selected in the file dialog box.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }

            set
            {
                this.fileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the initial directory that is displayed by a file dialog box.
        /// </summary>
        public string InitialDirectory
        {
            get
            {
                return this.initialDirectory;
            }

            set
            {
                this.initialDirectory = value;
            }
        }

        /// <summary>
        /// Gets or sets the index of the filter currently selected in the file dialog box.
        /// </summary>
        public int FilterIndex
        {
            get
            {
                return this.filterIndex;
            }

            set
            {
                this.filterIndex = value;
            }
        }

        public string RecentDirectory
        {
            get
            {
                return this.recentDirectory;
            }

            set
            {
                this.recentDirectory = value;
            }
        }
    
        /// <summary>Whether the dialog warns when the chosen file does not exist.</summary>
        public bool CheckFileExists { get; set; }

        /// <summary>Whether the dialog warns when the chosen path does not exist.</summary>
        public bool CheckPathExists { get; set; }

        /// <summary>The text of the dialog's OK button.</summary>
        public string OkButtonText { get; set; }
    }
}
