/*
 * Holds the state of a create-project dialog: a target directory, a project name without extension
 * and a chosen template, from which it derives the full project path with the .dproj extension.
 * Each setter raises change notifications for its own property and for every derived value that
 * reads it, including CanOkButtonClick, so bound views re-read them. The template list comes from
 * a lazily built collection that gets a single default entry when it is empty. Reading the list
 * selects its first entry when no template is selected yet. Confirming sets the dialog result to
 * true and then closes.
 */
namespace Talrovel.Studio.Engine.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Talrovel.Studio.Engine.Infos;

    /// <summary>
    /// </summary>
    public class CreateProjectViewModel : DialogViewModel
    {
        /// <summary>
        ///   The directory.
        /// </summary>
        private string _Directory;

        /// <summary>
        ///   The filename.
        /// </summary>
        private string _Filename;

        /// <summary>
        /// </summary>
        private TemplateComboBoxItem _selectedTemplate;

        /// <summary>
        /// </summary>
        private readonly Lazy<ObservableCollection<TemplateComboBoxItem>> _AvailableTemplates;

        /// <summary>
        /// </summary>
        private readonly IApplicationInfo _applicationInfo;

        /// <summary>
        /// Gets or sets the selected template.
        /// </summary>
        /// <value> The selected template. </value>
        public TemplateComboBoxItem SelectedTemplate
        {
            get { return _selectedTemplate; }
            set
            {
                _selectedTemplate = value;
                // Also notifies CanOkButtonClick, since whether the dialog can be confirmed may
                // depend on the selection; both notifications fire on every set, even when the
                // value is unchanged.
                OnPropertyChanged("SelectedTemplate");
                OnPropertyChanged("CanOkButtonClick");
            }
        }

        /// <summary>
        /// </summary>
        public ObservableCollection<TemplateComboBoxItem> AvailableTemplates
        {
            get
            {
                // Reading Value builds the lazy collection on first access and returns the same
                // instance afterwards, so the default entry added below stays in the collection
                // and is added only while it is empty.
                ObservableCollection<TemplateComboBoxItem> retVal = _AvailableTemplates.Value;

                // create default if no IProjectTemplate found
                if (retVal.Count == 0)
                {
                    // The placeholder goes into the shared collection itself, so bound views see
                    // it as an ordinary template entry.
                    retVal.Add(new TemplateComboBoxItem { DisplayName = "Default", Filename = "Empty" });
                }

                // select first element
                if (_selectedTemplate == null)
                {
                    // Assigns through the property rather than the field so the SelectedTemplate
                    // and CanOkButtonClick notifications fire; retVal has at least one element
                    // here, so First cannot throw.
                    SelectedTemplate = retVal.First();
                }

                return retVal;
            }
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        private ObservableCollection<TemplateComboBoxItem> ReadProjectTemplates()
        {
            var retVal = new ObservableCollection<TemplateComboBoxItem>();
            // With no application info the loop runs over an empty list and the result is an empty
            // collection; otherwise each template is copied into a new observable collection in
            // the order given.
            foreach (var t in _applicationInfo != null ? _applicationInfo.ProjectTemplates : new List<TemplateComboBoxItem>(0))
            {
                retVal.Add(t);
            }
            return retVal;
        }

        /// <summary>
        ///   Gets or sets the filename.
        /// </summary>
        public string ProjectFilenameWithoutExtension
        {
            get
            {
                return _Filename;
            }
            set
            {
                _Filename = value;
                OnPropertyChanged("ProjectFilenameWithoutExtension");
                OnPropertyChanged("AbsoluteProjectFilePath");
                OnPropertyChanged("AbsoluteProjectFilePathWithoutExtension");
                // Both derived path properties concatenate this value, so they are notified here
                // together with CanOkButtonClick.
                OnPropertyChanged("CanOkButtonClick");
            }
        }

        /// <summary>
        ///   Gets or sets the directory.
        /// </summary>
        public string AbsoluteProjectDirectory
        {
            get
            {
                return _Directory;
            }
            set
            {
                _Directory = value;
                OnPropertyChanged("AbsoluteProjectDirectory");
                OnPropertyChanged("AbsoluteProjectFilePath");
                OnPropertyChanged("AbsoluteProjectFilePathWithoutExtension");
                // Mirrors the filename setter, because the directory is the other input of both
                // derived paths.
                OnPropertyChanged("CanOkButtonClick");
            }
        }

        /// <summary>
        /// </summary>
        public string AbsoluteProjectFilePath
        {
            get
            {
                // Example: directory C:\Projects and name Game give C:\Projects\Game.dproj; null
                // parts concatenate as empty strings, so with nothing set the result is \.dproj.
                return AbsoluteProjectDirectory + "\\" + ProjectFilenameWithoutExtension + ".dproj";
            }
        }

        /// <summary>
        /// </summary>
        public string AbsoluteProjectFilePathWithoutExtension
        {
            get
            {
                return AbsoluteProjectDirectory + "\\" + ProjectFilenameWithoutExtension;
            }
        }

        /// <summary>
        /// Closes the dialog with a positive result.
        /// </summary>
        protected override void OkButtonClick()
        {
            // The result is set before Close so it already holds true when the dialog closes.
            DialogResultOk = true;
            Close();
        }

        #region Nested type: TemplateComboBoxItem

        /// <summary>
        /// </summary>
        public class TemplateComboBoxItem
        {
            /// <summary>
            /// </summary>
            private string _DisplayName;

            /// <summary>
            /// </summary>
            private string _Filename;

            /// <summary>
            /// </summary>
            public string DisplayName
            {
                get
                {
                    return _DisplayName;
                }
                set
                {
                    _DisplayName = value;
                }
            }

            /// <summary>
            /// </summary>
            public string Filename
            {
                get
                {
                    return _Filename;
                }
                set
                {
                    _Filename = value;
                }
            }
        }

        #endregion
    }
}
