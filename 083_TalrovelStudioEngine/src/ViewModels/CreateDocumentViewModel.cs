/*
 * Backs a dialog that creates a new document inside a project folder. The user picks one of the
 * providers that allow adding to a project, and a free file name is proposed from the provider's
 * localized name and extension. The name is validated per property for binding, OK is enabled only
 * for a folder, a provider and a valid name, and on confirm the extension is appended. The caller
 * sets ParentFolder after construction, which triggers the first name proposal.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Talrovel.Common.IO;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.Engine.ViewModels
{
    public class CreateDocumentViewModel : TalrovelDialogViewModel
    {
        private const string DefaultFileExtension = ".dwg";

        private string _newFileName;
        private DocumentTypeProvider _selectedDocumentTypeProvider;
        private DocumentFolder _parentFolder;

        public CreateDocumentViewModel(DocumentTypeProviderRegistry documentTypeProviders)
        {
            AvailableDocumentTypeProviders =
                documentTypeProviders.RegisteredDocumentTypes.Where( item => item.CanAddToProject );
            // Preselects the provider for ".dwg", or none if no addable provider has that
            // extension. Its setter runs TryCreateNewFileName, but ParentFolder is still null
            // here, so no name is proposed yet.
            SelectedDocumentTypeProvider = AvailableDocumentTypeProviders.FirstOrDefault( k => k.DefaultFileExtension==DefaultFileExtension );
        }

        public DocumentFolder ParentFolder
        {
            get { return _parentFolder; }
            // A name is proposed only while the field is empty, so text the user already typed
            // survives a folder change.
            set
            {
                _parentFolder = value;
                if ( string.IsNullOrEmpty( NewFileName ) )
                    NewFileName = TryCreateNewFileName();
            }
        }

        public string NewFileName
        {
            get { return _newFileName; }
            set
            {
                if ( _newFileName != value )
                {
                    _newFileName = value;
                    OnPropertyChanged( nameof(NewFileName) );
                }
            }
        }

        public DocumentTypeProvider SelectedDocumentTypeProvider
        {
            get { return _selectedDocumentTypeProvider; }
            // Unlike ParentFolder, changing the provider always replaces the current name with a
            // fresh proposal.
            set
            {
                _selectedDocumentTypeProvider = value;
                NewFileName = TryCreateNewFileName();
            }
        }

        /// <summary>
        /// The folder turns the localized name plus extension into a file name, and the extension
        /// is stripped because Ok adds it back. Without both a provider and a folder the result is
        /// null.
        /// </summary>
        private string TryCreateNewFileName()
        {
            if ( _selectedDocumentTypeProvider != null && ParentFolder != null )
                return
                    System.IO.Path.GetFileNameWithoutExtension(ParentFolder.CreateNewFileName(_selectedDocumentTypeProvider.LocalizedName + _selectedDocumentTypeProvider.DefaultFileExtension) );
            return null;
        }

        public IEnumerable<DocumentTypeProvider> AvailableDocumentTypeProviders { get; set; }

        /// <summary>
        /// Validation indexer used by bindings: only NewFileName is checked, and only once a folder
        /// is set. A non-null return is shown as the error text.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                if (columnName == nameof(NewFileName))
                {
                    if (ParentFolder == null)
                        return null;

                    if ( !FileIOHelper.IsValidFileName( NewFileName ) )
                        return "Die folgenden Zeichen sind nicht erlaubt: " + FileIOHelper.NotAllowedCharacters;
                }

                return null;
            }
        }

        private bool IsValidFileName()
        {
            return !string.IsNullOrEmpty( NewFileName ) && FileIOHelper.IsValidFileName( NewFileName );
        }

        protected override bool CanOk()
        {
            return ParentFolder != null && _selectedDocumentTypeProvider != null && IsValidFileName();
        }

        /// <summary>
        /// Writes the backing field directly, so no change notice is raised. After OK, NewFileName
        /// holds the full name: " Plan " with ".dwg" becomes "Plan.dwg".
        /// </summary>
        protected override void Ok()
        {
            _newFileName = _newFileName.Trim() + _selectedDocumentTypeProvider.DefaultFileExtension;
            base.Ok();
        }

        /// <summary>
        /// Shows folder selection only when no parent folder was supplied. The value is computed on
        /// each read and raises no change notice of its own.
        /// </summary>
        public Visibility FolderBrowserVisibility
        {
            get
            {
                if (ParentFolder == null)
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }
    }
}
