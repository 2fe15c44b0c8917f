/*
 * Represents an open project file as a DocumentBase that owns a root DocumentFolder at the file's
 * directory and a per-project data repository registered in the global Unity container. Instances
 * come only from CreateFromFile or CreateNew, since the constructor is private. The On methods
 * raise the matching document events, and a reported document save also rewrites the project file
 * and configuration. Close records the open documents in a ".user" file that EditLastDocuments
 * reads back, and the cover sheet is loaded lazily from the repository and announced through the
 * global event aggregator.
 */
using Talrovel.Common.ProjectData;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Persistence;
using Talrovel.Common.UiServices;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.DocumentModel.Persistence;
using Talrovel.Studio.Engine.Events;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Microsoft.Practices.Unity;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Commands;
using System.Linq;
using System.Collections;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.ProjectAndApplicationData;

namespace Talrovel.Studio.Engine.DocumentModel
{
    [Serializable]
    public class Project : DocumentBase, IDisposable
    {
        public const string DefaultProjectFileExtension = ".dpj";
        public const string UserDataFileExtension = ".user";
        public const string LockFileExtension = ".lock";

        /// <summary>
        /// Wird aufgerufen wenn ein Dokument geschlossen wurde.
        /// </summary>
        public event EventHandler<DocumentEventArgs> DocumentClosed;

        /// <summary>
        /// Wird aufgerufen bevor ein Dokumente geschlossen wird.
        /// Hierbei kann die Aktion abgebrochen werden.
        /// </summary>
        public event EventHandler<CancelEventArgs> DocumentClosing;

        /// <summary>
        /// Wird aufgerufen wenn ein Dokument modifiziert wurde.
        /// </summary>
        public event EventHandler<DocumentEventArgs> DocumentModified;

        /// <summary>
        /// Wird aufgerufen wenn ein Dokument gespeichert wurde.
        /// </summary>
        public event EventHandler<DocumentEventArgs> DocumentSaved;

        private readonly IStatusBar _statusBar;

        private IDocument _activeDocument;

        /// <summary>
        /// Das aktive Dokument.
        /// </summary>
        public IDocument ActiveDocument
        {
            get { return _activeDocument; }
            set
            {
                // Runs only on a real change; project services are told first, then a non-null
                // document is activated, so setting null only clears and notifies.
                if (_activeDocument != value)
                {
                    _activeDocument = value;
                    _projectServices.OnActiveDocumentChanged(_activeDocument);
                    if (_activeDocument != null)
                    {
                        _activeDocument.Activate();
                    }
                }
            }
        }

        public ConfigurationData Configuration { get; private set; }

        public bool HasModifiedDocuments
        {
            // false excludes folders, the same flag GetLogicalProjectFiles passes as
            // includeFolders.
            get { return ProjectFolder.GetAllDocuments(false).Where(doc => doc.Modified).Any(); }
        }

        /// <summary>
        /// Der Name des Projektes, es entspricht dem Namen der Projektdatei.
        /// </summary>
        public string Name
        {
            get
            {
                return this.ProjectFolder.FileNameWithoutPath;
            }
        }

        public ProjectConfiguration ProjectConfiguration { get; set; }

        public DocumentFolder ProjectFolder { get; protected set; }

        public string ProjectPath { get; set; }

        public RootProjectItem RootProjectItem { get; set; }

        public override bool Close(bool canCancel = false)
        {
            // OnClosing can veto before any document is touched.
            if (!OnClosing())
            {
                return false;
            }

            var openDocuments = new List<string>();
            foreach (var doc in ProjectFolder.GetAllDocuments(false))
            {
                if (doc.IsOpen)
                {
                    // The first document that refuses stops the close with false; documents closed
                    // before it stay closed, and neither the configuration nor the .user file is
                    // written.
                    if (!doc.Close(canCancel))
                    {
                        return false;
                    }
                    // Relative paths are stored so EditLastDocuments can find the documents again
                    // through GetDocumentByRelativeProjectPath.
                    openDocuments.Add(doc.RelativProjectPath);
                }
            }
            SaveConfiguration();

            var data = new DocumentInfos { OpenDocuments = openDocuments.ToArray() };
            ObjectRepository.SaveObjectUsingXmlSerialization(data, UserFilename);

            // The base close is called with canCancel false regardless of the argument. Only when
            // it succeeds is the project detached as active project, marked closed, its lock and
            // recovery files deleted and the folder disposed; otherwise documents are already
            // closed and the .user file written, but the project stays open.
            if (base.Close(false))
            {
                _projectServices.ActiveProject = null;
                OnClosed();
                IsOpen = false;
                DeleteLockFile();
                DeleteRecoveryFiles();
                Dispose();
                return true;
            }
            return false;
        }

        public DocumentBase EditLastDocuments()
        {
            // Reads the relative paths written by Close; paths that no longer resolve are skipped.
            var docList = ObjectRepository.LoadObjectUsingXmlSerialization<DocumentInfos>(UserFilename);
            DocumentBase doc = null;
            foreach (var item in docList.OpenDocuments)
            {
                doc = GetDocumentByRelativeProjectPath(item);
                if (doc != null)
                {
                    doc.Edit();
                }
            }
            // Returns the lookup of the last listed path, so a list ending in a removed document
            // yields null even if earlier documents were opened.
            return doc;
        }

        private string UserFilename
        {
            get
            {
                // E.g. project path "Projekte" with base name "Haus" gives "Projekte\Haus.user".
                return Path.Combine(ProjectPath, FileNameWithoutExtension) + UserDataFileExtension;
            }
        }

        public override void Delete()
        {
        }

        /// <summary>
        /// Gibt dem Projeckt eine Dispose-Chance.
        /// </summary>
        public void Dispose()
        {
            if (ProjectFolder != null)
                ProjectFolder.Dispose();
        }

        public IEnumerable<DocumentBase> GetAllDocumentsWhere(Predicate<DocumentBase> filterFunc)
        {
            // ProjectFolder passes the visitor over its contents, and Result holds what the
            // visitor gathered using filterFunc.
            var visitor = new ProjectVisitor(filterFunc);
            ProjectFolder.ReceiveVisitor(visitor);
            return visitor.Result;
        }

        public IEnumerable<string> GetAllProjectFilesAndFoldersIncludeDpjFile()
        {

            var logicalProjectFiles = GetLogicalProjectFiles(true);
            var configFiles = GetConfigFiles();
            var relatedDocumentFiles = GetRelatedDocumentFiles();
            var relatedProjectFiles = GetRelatedProjectFiles();
            // Union drops duplicates among the four lists; the project file is appended afterwards
            // and is not deduplicated.
            var files = logicalProjectFiles.Union(relatedDocumentFiles).Union(configFiles).Union(relatedProjectFiles).ToList();
            files.Add(FileName);
            return files;
        }

        public IEnumerable<string> GetConfigFiles()
        {
            var files = GetAllPhysicalFiles();
            // A file counts when its directory is named exactly "config" or its extension is
            // ".config", both compared case sensitively.
            return files.Select(configFile => new { configFile, configFileFileinfo = new FileInfo(configFile) }).Where(a => a.configFileFileinfo.Directory.Name == "config" || a.configFileFileinfo.Extension == ".config").
                Select(a => a.configFile).ToList();
        }

        public IEnumerable<string> GetXmlFileNames()
        {
            var files = GetAllPhysicalFiles();
            // The extension is compared after ToUpperInvariant, so ".xml" and ".XML" both match.
            return files.Select(file => new { file, fileInfo = new FileInfo(file) })
                .Where(a => a.fileInfo.Extension.ToUpperInvariant() == ".XML")
                .Select(a => a.file).ToList();
        }

        public IEnumerable<string> GetMaterialFiles()
        {
            var files = GetAllPhysicalFiles();
            // Matches only these three file names, in any letter case, anywhere under the project
            // directory.
            return files.Select(file => new { file, fileInfo = new FileInfo(file) })
                .Where(a => a.fileInfo.Name.ToUpperInvariant() == "PROJEKTSTÜCKLISTE.PARTSXML" || a.fileInfo.Name.ToUpperInvariant() == "MANUELLESTÜCKLISTE.PARTSXML" || a.fileInfo.Name.ToUpperInvariant() == "PROJEKTPREISE.PRDB")
                .Select(a => a.file).ToList();
        }

        /// <summary>
        /// Sucht nach einem Dokument anhand von Namen und Relativen Pfadangabe.
        /// </summary>
        /// <param name="relativeDocumentPath">Der relative Pfad des Dokuments im Projekt.</param>
        public DocumentBase GetDocumentByRelativeProjectPath(string relativeDocumentPath)
        {
            // The root folder is checked first; all other paths, folders included, are compared
            // exactly with RelativProjectPath, and the first match or null is returned.
            if (relativeDocumentPath == ProjectFolder.RelativProjectPath)
            {
                return ProjectFolder;
            }
            else
            {
                return ProjectFolder.GetAllDocuments(true).Where(doc => doc.RelativProjectPath == relativeDocumentPath).FirstOrDefault();
            }
        }

        public IEnumerable<string> GetLogicalProjectFiles(bool includeFolders = false)
        {
            return ProjectFolder.GetAllDocuments(includeFolders).Select(doc => doc.FileName);
        }
        public override string GetPath()
        {
            return this.ProjectPath;
        }

        public IEnumerable<DocumentBase> GetProjectDocuments()
        {
            return
                ProjectFolder.GetAllDocuments(false).Select(doc => doc);
        }

        public IEnumerable<string> GetRelatedDocumentFiles()
        {
            var documents = GetProjectDocuments();
            var strings = new List<string>();
            foreach (var document in documents)
            {
                // Duplicates coming from different documents are kept.
                strings.AddRange(document.GetRelatedDocuments());
            }
            return strings;
        }

        public IEnumerable<string> GetRelatedProjectFiles()
        {
            // Project is set to this in the constructor, so these are the project's own related
            // files.
            return Project.GetRelatedDocuments();
        }

        public string RenameProjectFileAndRelated(string newProjectName)
        {

            // Basisname der Projektdatei ändern
            string fileNameWithPath = Path.Combine(Path.GetDirectoryName(GetFileNameWithPath()), newProjectName + Project.DefaultProjectFileExtension);
            // Moves the project file within its directory, e.g. "Haus.dpj" becomes "Neu.dpj".
            // FileName is not updated here; the caller gets the new path as the return value.
            File.Move(FileName, fileNameWithPath);

            // Verwandte Dateien umbenennen, der Projektname im Dateinamen wird ersetzt
            foreach (string strDependFileName in this.GetRelatedDocuments())
            {
                string strAbsDependFileName = Path.Combine(this.GetPath(), strDependFileName);
                FileInfo fileInfo = new FileInfo(strDependFileName);
                DirectoryInfo directoryInfo = new DirectoryInfo(strAbsDependFileName);
                // Each related file stays in its directory, and every occurrence of the old base
                // name in its file name is replaced, e.g. "Haus.xyz" becomes "Neu.xyz".
                var strDest = Path.Combine(directoryInfo.Parent.FullName, fileInfo.Name.Replace(this.FileNameWithoutExtension, newProjectName));
                File.Move(strAbsDependFileName, strDest);
            }

            return fileNameWithPath;
        }

        /// <summary>
        /// Speichert das Project.
        /// </summary>
        public override void Save()
        {
            try
            {
                // Project file and configuration go first, then every document in the folder, then
                // the base save.
                SaveProjectFileAndConfiguration();

                ProjectFolder.Save();
                base.Save();
            }
            catch (Exception ex)
            {
                // Any failure, including one from a document, is rethrown as
                // InvalidFileOperationException carrying the project file name and the original
                // exception.
                throw new InvalidFileOperationException(string.Format("Fehler '{0}' beim speichern des Projekts '{1}'.", ex.Message, this.FileName), ex);
            }
        }

        public void SaveProjektDeckblatt()
        {
            // Uses the same "ProjectDeckblatt" key that LadeProjektDeckblatt reads; reading
            // ProjektDeckblatt here loads it first if it is not loaded yet.
            ObjectRepository.SaveObjectUsingXmlSerialization(ProjektDeckblatt, "ProjectDeckblatt", null);
        }

        /// <summary>
        /// Versucht ein Projekt zu laden.
        /// </summary>
        /// <param name="fileName">Der volle Pfad zur Projektdatei.</param>
        /// <returns>Das geladene Project.</returns>
        public static Project CreateFromFile(string fileName)
        {
            var project = new Project(fileName);
            // Set as active project before Open, so the project is already active while Open runs.
            StudioEngine.Projects.ActiveProject = project;

            project.Open();

            return project;
        }

        internal static Project CreateNew(string fileName)
        {
            if (string.IsNullOrEmpty(Path.GetExtension(fileName)))
            {
                // "Haus" becomes "Haus.dpj"; a name with any extension, such as "Haus.txt", is
                // kept as is.
                fileName += DefaultProjectFileExtension;
            }

            var project = new Project(fileName)
            {
                RootProjectItem = new RootProjectItem()
                {
                    Id = Guid.NewGuid().ToString()
                }
            };
            // Saved at once so the file exists; unlike CreateFromFile, the project is neither
            // opened nor made active here.
            project.Save();
            return project;
        }

        private IEnumerable<string> GetAllPhysicalFiles()
        {
            // ProjectFolder.FileName is used as a directory, so all files in it and its
            // subdirectories are listed; Directory.GetFiles throws when it does not exist.
            var files = Directory.GetFiles(ProjectFolder.FileName, "*", SearchOption.AllDirectories);
            return files;
        }

        internal void OnDocumentClosed(IDocument doc)
        {
            // Each raise checks for subscribers first and sends the project as sender.
            if (DocumentClosed != null)
            {
                DocumentClosed(this,
                    new DocumentEventArgs
                        {
                            Document = doc
                        });
           }
        }

        internal bool OnDocumentClosing(IDocument documentToClose)
        {
            // Cancel starts false, so with no subscribers the close proceeds.
            var e = new CancelEventArgs(false);
            if (DocumentClosing != null)
            {
                // Unlike the other events, the sender is the document, and a return value of true
                // means a handler cancelled the close.
                DocumentClosing(documentToClose, e);
            }
            return e.Cancel;
        }

        internal void OnDocumentModified(IDocument modifiedDocument)
        {
            if (DocumentModified != null)
            {
                DocumentModified(this,
                    new DocumentEventArgs
                        {
                            Document = modifiedDocument
                        });
            }
        }

        internal void OnDocumentSaved(IDocument modifiedDocument)
        {
            if (DocumentSaved != null)
            {
                DocumentSaved(this,
                    new DocumentEventArgs
                        {
                            Document = modifiedDocument
                        });
            }

            // Each reported document save also rewrites the project file and configuration, after
            // the handlers have run.
            SaveProjectFileAndConfiguration();
        }

        /// <summary>
        /// Methode speichert alle für die Wiederherstellung nötigen Daten.
        /// </summary>
        protected override void OnSaveAsRecoveryFile()
        {
            // Only documents that are both modified and open write recovery files.
            foreach (var doc in ProjectFolder.GetAllDocuments(false).Where(doc => doc.Modified && doc.IsOpen))
            {
                doc.SaveAsRecoveryFile();
            }

            // The repository copy goes next to the project file with ".storage.bak" appended, e.g.
            // "Haus.dpj.storage.bak".
            ObjectRepository.SaveRepositoryAs(FileName + ".storage.bak", false);

            _statusBar.ShowInfo(Properties.Resources.Project_OnSaveAsRecoveryFile_Automatische_Sicherung_wurde_durchgeführt_, 0);
        }

        private Project(string fileName)
            : base(fileName)
        {
            _statusBar = ServiceLocator.Resolve<IStatusBar>();
            _globalEventAggregator = ServiceLocator.Resolve<IGlobalEventAggregator>();
            IsOpen = true;
            Project = this;
            var objectRepository = new ProjectDataRepository(fileName + DocumentBase.ObjectRepositoryFileExtension)
                                       {
                                           ParentRepository = ServiceLocator.Resolve<IUserDataRepository>()
                                       };
            // RegisterInstance with a container-controlled lifetime replaces an earlier
            // IProjectDataRepository registration, so the container resolves the repository of the
            // most recently constructed project.
            ServiceLocator.GlobalUnityContainer.RegisterInstance<IProjectDataRepository>(objectRepository, new ContainerControlledLifetimeManager());
            ObjectRepository = objectRepository;
            ProjectPath = Path.GetDirectoryName(fileName);
            // ProjectPath and ProjectFolder both point at the directory containing the project
            // file.
            ProjectFolder = new DocumentFolder(Path.GetDirectoryName(fileName)) { Project = this };
            _commands = new CommandCollection();
            ProjectConfiguration = new ProjectConfiguration(this, ApplicationFolders);
        }

        #region Konfiguration

        protected void SaveConfiguration()
        {
            ObjectRepository.SaveRepositoryAs(FileName + ObjectRepository.DefaultFileExtension, true);
        }

        internal void SaveProjectFileAndConfiguration()
        {
            // Writes the project file through the type provider first, then the repository.
            DocumentTypeProvider.SaveDocument(this, GetFileNameWithPath());
            SaveConfiguration();
        }
        #endregion


        public ProjektDeckblatt ProjektDeckblatt
        {
            get
            {
                // Loaded on first read and then cached; the handler is attached here directly
                // because the private setter is bypassed.
                if (_projektDeckblatt != null)
                {
                    return _projektDeckblatt;
                }

                _projektDeckblatt = LadeProjektDeckblatt(ObjectRepository);
                _projektDeckblatt.PropertyChanged += _projektDeckblatt_PropertyChanged;
                return _projektDeckblatt;
            }

            private set
            {
                // The handler moves from the old object to the new one, so only the current cover
                // sheet publishes changes.
                if (_projektDeckblatt != null)
                {
                    _projektDeckblatt.PropertyChanged -= _projektDeckblatt_PropertyChanged;
                }
                _projektDeckblatt = value;

                if (_projektDeckblatt != null)
                {
                    _projektDeckblatt.PropertyChanged += _projektDeckblatt_PropertyChanged;
                }
            }
        }

        private readonly IGlobalEventAggregator _globalEventAggregator;
        private ProjektDeckblatt _projektDeckblatt;

        void _projektDeckblatt_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards each property change of the cover sheet as a ProjektDeckblattChangedEvent
            // carrying the property name.
            _globalEventAggregator.Publish(new ProjektDeckblattChangedEvent(e.PropertyName));
        }

        public void ReloadProjektDeckblatt()
        {
            // Replaced through the setter so the handler moves along; one event is published
            // afterwards because the swap itself raises no PropertyChanged.
            ProjektDeckblatt = LadeProjektDeckblatt(ObjectRepository);
            _globalEventAggregator.Publish(new ProjektDeckblattChangedEvent(string.Empty));
        }

        internal static ProjektDeckblatt LadeProjektDeckblatt(string projektDateiName)
        {
            // Opens a separate ObjectRepository on the project's repository file, so the cover
            // sheet can be read without constructing a Project.
            return LadeProjektDeckblatt(new ObjectRepository(projektDateiName + ObjectRepositoryFileExtension));
        }

        private static ProjektDeckblatt LadeProjektDeckblatt(IObjectRepository objectRepository)
        {
            var result = objectRepository.LoadObjectUsingXmlSerialization<ProjektDeckblatt>("ProjectDeckblatt");
            // Data without a Materialauszug gets one built from the repository's MaterialKosten,
            // copying EkMaterialkostenRabatt and VkMaterialkostenZuschlag.
            if (result.Materialauszug == null)
            {
                var materialKosten = objectRepository.GetObject<Talrovel.Core.ProjectAndApplicationData.ApplicationData.MaterialKosten>("", true);
                result.Materialauszug = new MaterialOptionen
                {
                    EkMaterialkostenRabatt = materialKosten.EkMaterialkostenRabatt,
                    VkMaterialkostenZuschlag = materialKosten.VkMaterialkostenZuschlag,
                };
            }

            return result;
        }

        /// <summary>
        /// Wird nach dem Hinzufügen eines Document aufgerufen
        /// </summary>
        public event EventHandler<DocumentEventArgs> DocumentAdded;
        public void OnDocumentAdded(IDocument document)
        {
            if (DocumentAdded != null)
            {
                DocumentAdded(this,
                    new DocumentEventArgs
                    {
                        Document = document
                    });
            }
        }

        /// <summary>
        /// Wird nach dem Löschen eines Document aufgerufen
        /// </summary>
        public event EventHandler<DocumentEventArgs> DocumentDeleted;
        public void OnDocumentDeleted(IDocument document)
        {
            if (DocumentDeleted != null)
            {
                DocumentDeleted(this,
                    new DocumentEventArgs
                    {
                        Document = document
                    });
            }
        }
    }
}
