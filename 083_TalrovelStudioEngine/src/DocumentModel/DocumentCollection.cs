/*
 * Holds the ordered child documents of one DocumentFolder and turns additions and removals into
 * model, disk and notification updates. New items arrive through AddNew, which creates and saves a
 * document, AddExisting, which copies a file in via CopyFile and builds it with
 * CreateAndInitializeDocument, or AddFolder. The string overload of AddFolder, AddNew and
 * AddExisting all pass through InitDocument, which sets name, parent and project, and then
 * AddInitializedDocument, which stores the item and raises the folder added notifications. AddNew,
 * AddExisting and Remove save the project file afterwards, and changes to the inner
 * ObservableCollection are re-raised through CollectionChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Patterns;
using Talrovel.Studio.Engine.Resolver;
using System.IO;
using System.Globalization;

namespace Talrovel.Studio.Engine.DocumentModel
{
    /// <summary>
    /// Enumeration, both indexers and Count read the inner collection directly, so order is
    /// insertion order unless a document was inserted at an explicit position.
    /// </summary>
    public class DocumentCollection : IEnumerable<IDocument>, INotifyCollectionChanged, IVisitable
    {
        /// <summary>
        /// Backing store; every add and remove goes through it so that its CollectionChanged can be
        /// forwarded.
        /// </summary>
        readonly ObservableCollection<IDocument> _documents = new ObservableCollection<IDocument>();
        /// <summary>
        /// Folder that owns this collection; added documents receive it as ParentFolder, its
        /// Project becomes theirs, and new file paths are built from its GetPath().
        /// </summary>
        readonly DocumentFolder _parentFolder;
        readonly DocumentTypeProviderRegistry _documentTypeProviderRegistry;

        public int Count
        {
            get { return _documents.Count; }
        }

        public IDocument this[string index]
        {
            // Matches FileName exactly and case-sensitively, and for folders FileName is the full
            // path; Single throws InvalidOperationException when no document or more than one
            // matches.
            get { return _documents.Where(item => item.FileName == index).Single(); }
        }

        public IDocument this[int index]
        {
            get { return _documents[index]; }
        }


        public DocumentCollection(DocumentFolder parentFolder)
        {
            // The registry is taken from the service locator at construction, so it has to be
            // registered before any DocumentFolder is created, since every folder builds a
            // collection.
            _documentTypeProviderRegistry = ServiceLocator.Resolve<DocumentTypeProviderRegistry>();
            _parentFolder = parentFolder;
            // Re-raised through this collection's own CollectionChanged event by
            // _Documents_CollectionChanged.
            _documents.CollectionChanged += _Documents_CollectionChanged;
        }

        public DocumentFolder AddFolder(string fileName)
        {
            // The duplicate check compares full FileName values exactly, unlike ContainsFile,
            // which ignores case and path.
            if (_documents.Select(d => d.FileName).Contains(fileName))
            {
                throw new InvalidUserOperationException("Der Ordner '" + fileName + "' ist bereits vorhanden!", false);
            }

            // The folder provider is looked up by type; callers in DocumentFolder pass a full
            // path, which the provider uses as the directory to create and InitDocument reduces to
            // its last segment.
            var newDocument =
                _documentTypeProviderRegistry.GetDocumentTypeProviderForType(typeof(DocumentFolder))
                    .CreateDocument(fileName) as DocumentFolder;

            InitDocument(fileName, newDocument);
            return newDocument;
        }

        /// <summary>
        /// Attaches an already existing folder object, as MoveTo does after moving its directory:
        /// no duplicate check, no added notification and no save, and the item is in the collection
        /// before ParentFolder is switched, so CollectionChanged handlers still see the old parent.
        /// </summary>
        public DocumentFolder AddFolder(DocumentFolder folderToAdd)
        {
            _documents.Add(folderToAdd);
            folderToAdd.ParentFolder = _parentFolder;
            return folderToAdd;
        }

        public bool ContainsFile(string fileName)
        {
            // Compares only the name part, ordinal and ignoring case, so 'Plan.ddx' and 'PLAN.DDX'
            // count as the same file.
            return _documents.Where(doc => string.Compare(doc.FileNameWithoutPath, fileName, StringComparison.OrdinalIgnoreCase) == 0).Any();
        }

        public IDocument AddNew(string fileName, DocumentTypeProvider provider)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new InvalidUserOperationException("Zum Anlegen eines neuen Dokuments wird ein gültiger Dateiname benötigt.", false);
            }

            if (provider == null)
            {
                throw new ArgumentNullException(nameof(provider));
            }

            // Appends the provider's extension unless the name already ends with it in any case:
            // 'Plan' with '.ddx' becomes 'Plan.ddx', while 'Plan.DDX' is kept unchanged.
            if (string.Compare(Path.GetExtension(fileName), provider.DefaultFileExtension, StringComparison.OrdinalIgnoreCase) != 0)
            {
                fileName += provider.DefaultFileExtension;
            }

            // The duplicate check runs on the bare name because ContainsFile compares
            // FileNameWithoutPath; the folder path is joined only afterwards.
            if (ContainsFile(fileName))
            {
                throw new InvalidUserOperationException(string.Format(CultureInfo.CurrentCulture, "Das Dokument '{0}' kann nicht dem Projekt '{1}' hinzugefügt werden, weil darin bereits ein Dokument gleichen Namens enthalten ist.", fileName, _parentFolder.FileNameWithoutPath), false);
            }

            fileName = Path.Combine(_parentFolder.GetPath(), fileName);

            var newDocument = provider.CreateDocument(fileName);
            // InitDocument must run before the saves, because it sets the Project used by the
            // project save right after.
            InitDocument(fileName, newDocument);

            // The document is written and the project file saved first, so OnAddedToProject runs
            // last, with both already on disk.
            newDocument.Save();
            newDocument.Project.SaveProjectFileAndConfiguration();
            newDocument.OnAddedToProject();
            return newDocument;
        }

        public IDocument AddExisting(string sourceFile)
        {
            // The file is copied under its own name into this folder's directory; the copy, not
            // the source, becomes the document.
            var destinationFolder = _parentFolder.GetPath();
            var fileName = Path.GetFileName(sourceFile) ?? "";
            var destinationFile = Path.Combine(destinationFolder, fileName);
            CopyFile(sourceFile, destinationFile);

            // The registry chooses the document type from the destination file; OnAddedToProject
            // is not called here, so callers such as DocumentFolder.AddDocuments call it
            // themselves.
            var doc = CreateAndInitializeDocument(destinationFile);
            doc.Project.SaveProjectFileAndConfiguration();
            return doc;
        }

        /// <summary>
        /// Kopiert eine Datei in den Ordner der Dokumentensammlung. Sollte es zu einem Überschreiben kommen, so wird eine Exception geworfen und die Datei überschreibt NICHT!
        /// </summary>
        /// <param name="sourceFile">Die Datei, die kopiert werden soll.</param>
        /// <param name="targetFile">Die Datei, in die kopiert werden soll.</param>
        public void CopyFile( string sourceFile, string targetFile)
        {
            var folderName = Path.GetDirectoryName(targetFile);
            var folderNameWithoutPath = Path.GetFileName(folderName);
            var sourceFileNameWithoutPath = Path.GetFileName(sourceFile);
            var targetFileNameWithoutPath = Path.GetFileName(targetFile);

            // The target must lie directly in this folder's directory, compared ordinal and
            // case-insensitive, so callers pass a path built from _parentFolder.GetPath().
            if (string.Compare(folderName, _parentFolder.GetPath(), StringComparison.OrdinalIgnoreCase) != 0)
            {
                throw new ArgumentException("Ordner von Zieldatei '" + targetFile + "' muss mit '" + _parentFolder.GetPath() + "' übereinstimmen.");
            }

            // The collection check runs before the disk check, so a name already registered is
            // rejected even if its file is missing on disk.
            if (ContainsFile(targetFileNameWithoutPath))
            {
                throw new InvalidUserOperationException("Die Datei '" + sourceFile + "' kann nicht zum Ordner '" + folderNameWithoutPath + "' hinzugefügt werden, da bereits eine Datei '" + targetFileNameWithoutPath + "' im Ordner vorhanden ist.", false);
            }

            // When source and target are the same string, compared case-sensitively, nothing is
            // copied and the file already in place is only registered by the caller.
            if (sourceFile != targetFile)
            {
                //Sollte es zu einem Überschreiben der Datei kommen, so wird eine Exception geworfen und die Datei überschreibt NICHT!
                if (File.Exists(targetFile))
                {
                    throw new InvalidUserOperationException("Die Datei '" + sourceFileNameWithoutPath + "' kann nicht in den Ordner '" + folderName + "' kopiert werden, weil darin bereits eine Datei gleichen Namens existiert.", false);
                }
                // A missing source file is skipped without error, leaving no file at the target.
                if (File.Exists(sourceFile))
                    File.Copy(sourceFile, targetFile);
            }

        }

        /// <summary>
        /// The default insertAtPosition of -1 appends; a non-negative value inserts at that index.
        /// </summary>
        internal IDocument CreateAndInitializeDocument(string fileToAdd, int insertAtPosition = -1)
        {
            var newDocument = _documentTypeProviderRegistry.CreateDocumentFromFile(fileToAdd);
            InitDocument(fileToAdd, newDocument, insertAtPosition);
            return newDocument;
        }

        /// <summary>
        /// Project must be set here before AddInitializedDocument, which reads
        /// document.Project.ProjectFolder to raise the root folder notification.
        /// </summary>
        internal void InitDocument(string fileName, IDocument newDocument, int insertAtPosition = -1)
        {
            newDocument.FileNameWithoutPath = Path.GetFileName(fileName);
            newDocument.ParentFolder = _parentFolder;
            newDocument.Project = _parentFolder.Project;
            AddInitializedDocument(newDocument, insertAtPosition);
        }

        /// <summary>
        /// Returns -1 when the document is absent; folders are found by path equality because
        /// DocumentFolder overrides Equals.
        /// </summary>
        internal int IndexVonDokument(IDocument document)
        {
            return _documents.IndexOf(document);
        }

        internal void AddInitializedDocument(IDocument document, int insertAtPosition = -1)
        {
            // Any negative position appends; a position above Count makes Insert throw
            // ArgumentOutOfRangeException before any notification is raised.
            if (insertAtPosition < 0)
            {
                _documents.Add(document);
            }
            else
            {
                _documents.Insert(insertAtPosition, document);
            }

            // The parent folder is notified first, then the project root folder when the parent is
            // not the root.
            document.ParentFolder.OnDocumentAdded(document);
            if (!Equals(document.ParentFolder, document.Project.ProjectFolder))
            {
                document.Project.ProjectFolder.OnDocumentAdded(document);
            }
        }

        /// <summary>
        /// Only detaches the document from the model and saves the project file; no file or
        /// directory is deleted here.
        /// </summary>
        internal void Remove(DocumentBase document)
        {
            _documents.Remove(document);
            _parentFolder.OnDocumentRemoved(document);
            if (!Equals(_parentFolder, document.Project.ProjectFolder))
            {
                document.Project.ProjectFolder.OnDocumentRemoved(document);
            }
            _parentFolder.Project.SaveProjectFileAndConfiguration();
        }
        #region IEnumerable<IDocument> Members

        /// <summary>
        /// Hands out the inner collection's enumerator, so adding or removing documents while
        /// enumerating throws InvalidOperationException.
        /// </summary>
        public IEnumerator<IDocument> GetEnumerator()
        {
            return _documents.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _documents.GetEnumerator();
        }
        #endregion

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private void _Documents_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
            {
                // Passes the inner ObservableCollection as sender, not this DocumentCollection.
                CollectionChanged(sender, e);
            }
        }

        public void ReceiveVisitor(IVisitor visitor)
        {
            // The collection itself is not visited; each document takes the visitor, and folders
            // pass it on to their own children.
            foreach (var document in _documents)
            {
                document.ReceiveVisitor(visitor);
            }
        }
    }
}
