/*
 * Base for the per-type document providers: each holds the display metadata for one document type
 * and the import and export filter sets used to load and save files of that type. Every provider
 * registers itself in the Unity container under its default extension when constructed.
 * CreateDocument resolves the implementing type through Unity, passing the file name as a
 * constructor override, then copies project templates for that type beside the new file. Load,
 * save and recovery saves pick a filter from the file name and throw a user-facing error when none
 * matches.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Common.Graphics;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Resolver;
using Microsoft.Practices.Unity;
using System;
using System.Globalization;
using System.IO;
using System.Windows.Media;

namespace Talrovel.Studio.Engine.DocumentModel
{
    /// <summary>
    /// Abstrakte Klasse zur Verwaltung von Dokumentenmetadaten und darauf basierenden Load- und Save-Vorgängen
    /// </summary>
    public abstract class DocumentTypeProvider
    {
        #region member vars
        /// <summary>
        /// Cache for Image, filled from LazyLoadedImage on first read.
        /// </summary>
        private ImageSource _image;
        #endregion

        #region properties
        /// <summary>
        /// Wird zum Öffnen und Anzeigen von Dokumenten verwendet (View)
        /// </summary>
        public Type DocumentEditorType { get; set; }

        /// <summary>
        /// Settable only inside this assembly; the constructor starts it as an empty collection.
        /// </summary>
        public ExportFilterCollection ExportFilters { get; internal set; }

        /// <summary>
        /// Includes the leading dot, since AddNew compares it with the output of Path.GetExtension.
        /// </summary>
        public string DefaultFileExtension { get; protected set; }

        /// <summary>
        /// Der intern genutzte Name (sprachneutral);
        /// </summary>
        public string InternalName { get; protected set; }

        /// <summary>
        /// Der Name, der dem Benutzer zur Auswahl angeboten wird. Sprachabhängig!
        /// </summary>
        public string LocalizedName { get; protected set; }

        public string ToolTip { get; set; }

        /// <summary>
        /// Der Typ, der für neue Dokumente dieses Typs erzeugt wird.
        /// </summary>
        public Type ImplementingType { get; protected set; }

        /// <summary>
        /// True for every provider after the base constructor; only derived classes can change it.
        /// </summary>
        public bool CanAddToProject { get; protected set; }

        public ImportFilterCollection ImportFilters { get; internal set; }
        public LazyLoadedImage LazyLoadedImage { get; set; }

        public ImageSource Image
        {
            get
            {
                // A null result is not cached, so the lazy image is read again on each access
                // until it yields one; without a LazyLoadedImage, Image stays null.
                if (_image == null && LazyLoadedImage != null)
                {
                    _image = LazyLoadedImage.Image;
                }
                return _image;
            }
        }

        public string LocalizedNameWithDefaultExtension
        {
            get
            {
                // 'Drawing' with '.ddx' shows as 'Drawing (ddx)'; with an empty extension, as the
                // folder provider has, only the name is shown.
                if (!string.IsNullOrEmpty(DefaultFileExtension))
                {
                    return string.Format("{0} ({1})", LocalizedName, DefaultFileExtension.TrimStart('.'));
                }
                return LocalizedName;
            }
        }
        #endregion

        /// <summary>
        /// Default has no preview; derived providers may override it.
        /// </summary>
        public virtual ImageSource TryGetPreviewImage(string fileName)
        {
            return null;
        }

        #region constructor
        protected DocumentTypeProvider(string internalName, string localizedName, string defaultFileExtension, Type implementingType)
        {
            // Registered by extension before the properties are assigned; a later provider with
            // the same extension replaces this one in the container.
            ServiceLocator.UnityContainer.RegisterInstance(defaultFileExtension, this);
            
            this.InternalName = internalName;
            this.LocalizedName = localizedName;
            this.DefaultFileExtension = defaultFileExtension;
            this.ImplementingType = implementingType;
            this.ImportFilters = new ImportFilterCollection();
            this.ExportFilters = new ExportFilterCollection();
            this.CanAddToProject = true;
        }
        #endregion



        #region methods

        public virtual void LoadDocument(DocumentBase document, string fileName)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document is null.");
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("providerFileName is null or empty.", "fileName");
            }

            // Debug.Print is conditional on DEBUG, so release builds log nothing here.
            System.Diagnostics.Debug.Print("Lade Document '{0}'", fileName);

            // The filter is chosen from the file name; with no match the load fails before the
            // document is touched.
            ImportFilter filter = this.ImportFilters.GetFilter(fileName);
            if (filter == null)
            {
                throw new InvalidUserOperationException(string.Format(CultureInfo.CurrentCulture, "Das Dokument '{0}' kann nicht geöffnet werden, weil kein Importfilter für den Dateityp '{1}' verfügbar ist.", document.FileNameWithoutPath, Path.GetExtension(fileName)), false);
            }

            filter.LoadDocument(document, fileName);
        }


        /// <summary>
        /// Standard-Zugriffsmethode, Inkarnation und Anbindung eines neuen default Dokuments an den Documentenprovider.
        /// </summary>
        public virtual IDocument CreateDocument(string fileName)
        {
            // Unity builds ImplementingType and overrides its constructor parameter named
            // fileName, so implementing types need a parameter with exactly that name, as
            // DocumentFolder has.
            var document = ServiceLocator.UnityContainer.Resolve(this.ImplementingType, new ParameterOverride("fileName", fileName)) as DocumentBase;
            // Templates are copied after construction, so for folders the directory already
            // exists.
            this.CopyDocumentTemplatesToProjectFolder(document, fileName);
            return document;
        }

        private void CopyDocumentTemplatesToProjectFolder(IDocument document, string providerFileName)
        {
            var documentType = document.GetType().Name;
            var appFolders = ServiceLocator.Resolve<IApplicationFolders>();
            // Templates live under ApplicationDirectory\Templates\Project\ followed by the
            // document class name; without that folder nothing is copied.
            var templatesFolder = Path.Combine(Path.Combine(appFolders.ApplicationDirectory, "Templates\\Project\\"), documentType);

            if (!Directory.Exists(templatesFolder))
            {
                return;
            }

            // For a folder, providerFileName is the folder path itself, so this is its parent
            // directory.
            var documentFolder = Path.GetDirectoryName(providerFileName);
            foreach (var templateFile in Directory.GetFiles(templatesFolder))
            {
                string targetFile;
                // A template named DOCUMENTNAME in any case is copied with the document's full
                // name as prefix, so 'DocumentName.cfg' for 'Plan.ddx' becomes 'Plan.ddx.cfg'; all
                // other templates keep their own name in the document's directory.
                if (Path.GetFileNameWithoutExtension(templateFile).ToUpper() == "DOCUMENTNAME")
                {
                    var ext = Path.GetExtension(templateFile);
                    targetFile = providerFileName + ext;
                }
                else
                {
                    targetFile = Path.Combine(documentFolder, Path.GetFileName(templateFile));
                }
                // Existing files are never overwritten, so a second document of the same type
                // reuses shared templates already present.
                if (!File.Exists(targetFile))
                {
                    File.Copy(templateFile, targetFile);
                }
            }
        }

        public virtual void SaveDocument(DocumentBase document, string fileName)
        {
            // Same filter lookup as loading, but on the export side; the filter does the writing.
            var filter = this.ExportFilters.GetFilter(fileName);
            if (filter == null)
            {
                var exceptionMessage = string.Format(CultureInfo.CurrentCulture, "Das Dokument '{0}' kann nicht gespeichert werden, weil kein Exportfilter für den Dateityp '{1}' verfügbar ist.", document.FileNameWithoutPath, Path.GetExtension(fileName));
                throw new InvalidUserOperationException(exceptionMessage, false);
            }
            filter.SaveDocument(document, fileName);            
        }

        internal void SaveAsRecoveryFile(DocumentBase document, string fileName)
        {
            // Differs from SaveDocument only in the filter method called, which writes a recovery
            // copy.
            var filter = this.ExportFilters.GetFilter(fileName);
            if (filter == null)
            {
                var exceptionMessage = string.Format(CultureInfo.CurrentCulture, "Das Dokument '{0}' kann nicht gespeichert werden, weil kein Exportfilter für den Dateityp '{1}' verfügbar ist.", document.FileNameWithoutPath, Path.GetExtension(fileName));
                throw new InvalidUserOperationException(exceptionMessage, false);
            }
            filter.SaveDocumentAsRecoveryFile(document, fileName);
        }

        public bool CanLoadDocument(string fileName)
        {
            // True exactly when an import filter matches the name; the file itself is not opened.
            return this.ImportFilters.GetFilter(fileName) != null;
        }

        public void DeleteDocument(DocumentBase document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document is null.");
            }

            // Deletes only the document's own file; File.Delete does not throw when that file is
            // missing.
            File.Delete(document.FileName);
        }

        /// <summary>
        /// Speicherung unter einem anderen Namen
        /// </summary>
        /// <param name="document">Zu speicherndes Document</param>
        public void SaveDocumentAs(DocumentBase document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document is null.");
            }

            // Delegates to the export filter collection, passing the document's current file name.
            ExportFilters.SaveDocumentAs(document, document.FileName);
        }
        #endregion methods


        public override string ToString()
        {
            return $"DocumentProvider: {InternalName} *.{DefaultFileExtension}";
        }
    }
}
