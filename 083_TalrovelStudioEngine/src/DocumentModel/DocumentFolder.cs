/*
 * Represents a project directory as a document whose children live in a DocumentCollection, tying
 * the in-memory tree to the file system. Path, FileName, Equals and GetHashCode are derived
 * recursively from ParentFolder and the folder's name, up to the project path at the root. Close,
 * Save, Modified, Delete and ReceiveVisitor fan out to the children, while MoveTo, Rename, CopyTo
 * and AddNewProjectFolder change both the directory on disk and the collections. Add and remove
 * notifications bubble from the folder that changed up to the project root folder via
 * OnDocumentAdded and OnDocumentRemoved.
 */
using Talrovel.Common.Patterns;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Ui.Wpf.Dialogs;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Talrovel.Common.Exceptions;
using Talrovel.Common.IO;


namespace Talrovel.Studio.Engine.DocumentModel
{
    [Serializable]
    public class DocumentFolder : DocumentBase, IEnumerable<IDocument>, IDisposable
    {
        /// <summary>
        /// File extensions that AddDocuments imports from an external directory; files with any
        /// other extension are left out.
        /// </summary>
        public static readonly string[] BasisDocumentFileExtensions = { ".dwg", ".dxf" };

        public DocumentFolder(string fileName)
            : base(fileName)
            {
                // Constructing a folder creates its directory as a side effect when it does not
                // exist yet.
                if (!Directory.Exists(fileName))
                {
                    Directory.CreateDirectory(fileName);
                }
                UpdateDocumentImageFromUIThread();
                // Documents is assigned last, so code run earlier in this constructor must not use
                // it.
                Documents = new DocumentCollection(this);
            }

        /// <summary>
        /// Only direct subfolders; GetAllDocuments(true) covers the whole subtree.
        /// </summary>
        public IEnumerable<DocumentFolder> DocumentFolders => Documents.OfType<DocumentFolder>();

        public DocumentCollection Documents { get; set; }

        public override string FileName
        {
            get
            {
                // Computed from GetPath on every read, so it changes when the folder is renamed or
                // moved.
                return this.GetPath();
            }
        }

        public override string FileNameWithoutExtension
        {
            // Folders have no extension, so this is the plain name.
            get { return FileNameWithoutPath; }
            set { FileNameWithoutPath = value; }
        }

        public override bool Modified
        {
            get
            {
                // True as soon as one child reports Modified; subfolders answer recursively, and
                // an empty folder returns false.
                var modified = false;
                foreach (var doc in Documents)
                {
                    if (doc.Modified)
                    {
                        modified = true;
                        break;
                    }
                }

                return modified;
            }

            set { base.Modified = value; }
        }

        public override bool Close(bool canCancel = false)
        {
            foreach (var subdoc in Documents)
            {
                // Stops at the first child that refuses to close and returns false; children
                // closed before it stay closed.
                if (!subdoc.Close(canCancel)) return false; ;
            }
            return true;
        }

        public bool Contains(string subFolderName)
        {
            // GetDirectories returns full paths and Contains compares exactly and
            // case-sensitively, so subFolderName must be a full path in the same form.
            if (Directory.GetDirectories(FileName).Contains(subFolderName))
            {
                return true;
            }
            return false;
        }

        public override void CopyTo(DocumentFolder destinationFolder)
        {
            // The copy is created through AddFolder, which creates the directory, and each child
            // copies itself into it, so subfolders recurse.
            var newDoc = destinationFolder.Documents.AddFolder(Path.Combine(destinationFolder.FileName, this.FileNameWithoutPath));
            foreach (var doc in this.Documents)
            {
                ((DocumentBase)doc).CopyTo(newDoc);
            }
            // The active project is saved after this subtree is copied; nested folders also save
            // as each one finishes.
            _projectServices.ActiveProject.Save();
        }

        /// <summary>
        /// Liefert den nächsten freien Dokumentnamen im Ordner
        /// </summary>
        /// <param name="template">Liefert einen neuen Dokumentnamen im Format z.B. D1.ddx</param>
        /// <returns>z.B. D1.ddx, D2.ddx, D3.ddx</returns>
        public string CreateNewFileName(string template)
        {
            var basename = Path.GetFileNameWithoutExtension(template);
            var fileExt = Path.GetExtension(template);
            // Tries the template itself first, then puts a counter before the extension: for
            // 'D.ddx' it yields 'D.ddx', then 'D1.ddx', 'D2.ddx' and so on, returning the first
            // name ContainsFile reports as free.
            for (var i = 0; ; i++)
            {
                string fileName;
                if (i == 0)
                {
                    fileName = template;
                }
                else
                {
                    fileName = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", basename, i, fileExt);
                }
                if (!Documents.ContainsFile(fileName))
                {
                    return fileName;
                }
            }
        }

        public override void Delete()
        {
            //Documente in umgekehrter Reihenfolge löschen, da beim Löschen die Indices in den GUI Elementen angepasst werden
            for (var i = Documents.Count - 1; i >= 0; i--)
            {
                Documents[i].Delete();
            }
            // After the children are gone, a read-only directory attribute stops the deletion with
            // a message and the folder itself is kept.
            var directory = new DirectoryInfo(FileName);
            var isFlagSet = (directory.Attributes & FileAttributes.ReadOnly) != 0;
            if (isFlagSet)
            {
                new Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox().Show(Resources.StudioEngine_Schreibgeschütztes_Verzeichnis);
                return;
            }

            // base.Delete handles the folder as a document; the directory is removed only when
            // nothing is left in it, so files not known to the model keep it on disk.
            base.Delete();
            if (Directory.GetFiles(FileName).Length == 0
                && Directory.GetDirectories(FileName).Length == 0)
            {
                Directory.Delete(FileName);
            }
        }

        public void Dispose()
        {
            // Only subfolders are disposed, recursively; other children are not touched here.
            foreach (var d in Documents.OfType<DocumentFolder>())
            {
                d.Dispose();
            }
        }


        public IEnumerable<DocumentBase> GetAllDocuments(bool includeFolders = false)
        {
            // Depth-first and lazy: with includeFolders a folder is yielded before its contents,
            // otherwise only non-folder documents appear; for children x and folder B holding y it
            // yields x, y, or x, B, y with folders.
            foreach (DocumentBase doc in Documents)
            {
                if (doc is DocumentFolder)
                {
                    var childDocs = (doc as DocumentFolder).GetAllDocuments(includeFolders);
                    if (includeFolders)
                    {
                        yield return doc;
                    }

                    foreach (var childDoc in childDocs)
                    {
                        yield return childDoc;
                    }
                }
                else
                {
                    yield return doc;
                }
            }
        }

        public DocumentBase GetDocumentByFileName(string fileName)
        {
            // Searches the whole subtree, excluding folders, comparing full paths while ignoring
            // case; returns null when nothing matches, and SingleOrDefault throws if several do.
            var existingDoc = this.GetAllDocuments().Where(doc => string.Compare(fileName, doc.FileName, true) == 0).SingleOrDefault();
            return existingDoc;
        }

        public IEnumerator<IDocument> GetEnumerator()
        {
            return Documents.GetEnumerator();
        }

        public override string GetPath()
        {
            // The root folder has no parent and maps to the project path; below it each level
            // appends its name, so folder B inside A resolves to ProjectPath\A\B.
            if (ParentFolder == null)
            {
                return Project.ProjectPath;
            }

            return Path.Combine(ParentFolder.GetPath(), _FilenameWithoutPath);
        }

        public override void MoveTo(DocumentFolder destinationFolder)
        {
            var source = this.FileName;
            // Moving into itself or into any folder of its own subtree is refused;
            // GetAllDocuments(true) includes folders so that such a target is found.
            if (Equals(destinationFolder) || GetAllDocuments(true).Contains(destinationFolder))
            {
                MessageBox.Show("Ein Ordner kann nicht nach sich selbst verschoben werden.");
                return;
            }
            // Any open item in the subtree, folders included, blocks the move.
            var anyOpenDocuments = GetAllDocuments(true).Where(openDocument => openDocument.IsOpen).Any();
            if (anyOpenDocuments)
            {
                MessageBox.Show("Bitte schließen Sie zuerst alle aus diesem Ordner geöffneten Dokumente!");
                return;
            }
            // The directory moves on disk first; then the folder leaves the old collection before
            // AddFolder switches ParentFolder, which matters because FileName, Equals and
            // GetHashCode all follow ParentFolder.
            Directory.Move(source, Path.Combine(destinationFolder.FileName, this.FileNameWithoutPath));       
            ParentFolder.Documents.Remove(this);            
            destinationFolder.Documents.AddFolder(this);                 
            // Project.Save runs once the folder sits in its new parent.
            Project.Save();         
        }

        public override void Open()
        {
            //Beim Öffnen passiert nichts
        }

        public override void ReceiveVisitor(IVisitor visitor)
        {
            // The folder is visited before its children, giving a pre-order walk of the tree.
            visitor.Visit(this);
            foreach (var document in Documents)
            {
                document.ReceiveVisitor(visitor);
            }
        }

        public override void Rename(string newName)
        {
            if (string.IsNullOrEmpty(newName))
            {
                throw new ArgumentException("newName");
            }

            // Renaming is refused while the folder itself is marked open.
            if (IsOpen)
            {
                throw new InvalidUserOperationException("Die Datei kann nicht umbenannt werden da sie geöffnet ist.", false);
            }

            DeleteRecoveryFiles();

            try
            {
                // A missing directory is not an error: only the stored name changes.
                if (Directory.Exists(FileName))
                {
                    Directory.Move(FileName, Path.Combine(ParentFolder.GetPath(), newName));
                }
                // Every descendant's path changes with this name, because paths are computed from
                // the parent names.
                _FilenameWithoutPath = newName;
                Project.Save();

                OnModifiedChanged();
                // Passing an empty name follows the INotifyPropertyChanged convention for
                // signalling that all properties changed.
                OnPropertyChanged(string.Empty);
            }
            catch
            {
                // Any failure, from the move or from Project.Save, is replaced by this user
                // message and the original exception is not kept.
                throw new InvalidUserOperationException("Umbenennen derzeit nicht möglich. (Ist eine Datei in dem Ordner oder in einem Unterordner geöffnet?)", false);
            }
        }

        public override void Save()
        {
            // Saving a folder only saves its children; the folder has no file of its own.
            foreach (var doc in Documents)
            {
                doc.Save();
            }
        }

        public void AddNewProjectFolder(string folderToAdd)
        {
            var directoryinfo = new DirectoryInfo(folderToAdd);
            // Imports an external directory tree: a folder of the same name is created here,
            // matching files are copied into it, and then each subdirectory is imported into that
            // new folder recursively.
            var folder = Documents.AddFolder(Path.Combine(this.FileName, directoryinfo.Name));
            this.AddDocuments(directoryinfo, folder);

            foreach (var subdir in directoryinfo.GetDirectories())
            {
                folder.AddNewProjectFolder(subdir.FullName);
            }
        }

        private void AddDocuments(DirectoryInfo directoryInfo, DocumentFolder folder)
        {
            // Files are gathered per extension and duplicates removed before any copy; each one is
            // copied and registered by AddExisting, its related files are copied next to it, and
            // OnAddedToProject runs last.
            BasisDocumentFileExtensions.SelectMany(fe => directoryInfo.GetFiles("*" + fe).Select(f => f.FullName)).Distinct().ToArray()
                .ForEach(doc =>
                    {
                    var newDoc = folder.Documents.AddExisting(doc);
                    var destinationFileName = Path.Combine(folder.FileName, new FileInfo(doc).Name);
                    FileIOHelper.CopyRelatedDocuments(doc, destinationFileName);
                    newDoc.OnAddedToProject();
                });
        }

        /// <summary>
        /// Überprüft, ob der (Unter-) Ordner bereits vorhanden ist
        /// </summary>
        /// <param name="foldersList">Ordner, der importiert werden soll</param>
        /// <returns>False, wenn der Ordner schon existiert</returns>
        public bool ExistsAsSubdirectory(StringCollection foldersList)
        {
            var exists = false;
            foreach (var folder in foldersList)
            {
                var di = new DirectoryInfo(folder);
                var subDirs = Directory.GetDirectories(FileName);
                if (FileName.Contains(new FileInfo(folder).FullName)
                    || subDirs.Any(d => d.EndsWith(di.Name)))
                {
                    exists = false;
                }
                else
                {
                    exists = true;
                }
            }
            return exists;
        }

        internal virtual void OnDocumentAdded(IDocument doc)
        {
            // Raises DocumentAdded here, then forwards to the project root folder unless this is
            // the root, so the root's DocumentAdded sees additions anywhere in the project.
            this.DocumentAdded?.Invoke(this, new DocumentEventArgs { Document = doc });
            if (!Equals(this, doc.Project.ProjectFolder))
            {
                this.Project.ProjectFolder.OnDocumentAdded(doc);
            }
        }

        internal void OnDocumentRemoved(DocumentBase doc)
        {
            // Same bubbling as OnDocumentAdded, for removals.
            this.DocumentRemoved?.Invoke(this, new DocumentEventArgs { Document = doc });
            if (!Equals(this, doc.Project.ProjectFolder))
            {
                this.Project.ProjectFolder.OnDocumentRemoved(doc);
            }
        }
        protected override void OnEditDocument()
        {

            //Bei Ordnern ist kein Edit vorhanden
        }

        #region IEnumerable<IDocument> Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Documents.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Declared as plain EventHandler; handlers receive DocumentEventArgs and must cast to
        /// reach Document.
        /// </summary>
        public event EventHandler DocumentAdded;
        public event EventHandler DocumentRemoved;

        public override string ToString()
        {
            // Returns the full path.
            return FileName;
        }

        /// <summary>
        /// Equality and the hash code depend on the path, which changes on rename or move. The hash
        /// code and Equals both ignore case.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Null and non-folders never equal a folder; two folder objects with the same path in
            // any case are equal, which the collections' Remove, IndexOf and Contains rely on.
            var readOnlyFolder = obj as DocumentFolder;
            if (readOnlyFolder == null)
            {
                return false;
            }
            return string.Compare(readOnlyFolder.FileName, FileName, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(FileName);
        }
    }
}
