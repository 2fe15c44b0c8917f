/*
 * Holds the single active project and the recent-project list, and creates, opens, renames and
 * closes projects. Each path that yields a project ends by assigning ActiveProject, whose setter
 * replaces the contents of the observable collection and raises ActiveProjectChanged. For new
 * projects, ProjectCreated fires afterwards. Cover-sheet change events from the global event
 * aggregator refresh the matching recent entry on the UI thread. As the active document service,
 * it also switches the service locator to the document's container and publishes
 * ActiveDocumentChangedEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using Talrovel.Common.Exceptions;
using Talrovel.Common.IO;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.StartPage.Model;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Practices.Prism.PubSubEvents;
using Talrovel.Studio.Engine.Properties;
using System.IO;
using Talrovel.Studio.Engine.Services.Persistence;

namespace Talrovel.Studio.Engine.DocumentModel
{
    /// <summary>
    /// Bietet Dienstleistungen für die Projektverwaltung und -erstellung.
    /// </summary>
    internal class ProjectServices : IProjectServices, IActiveDocumentService
    {
        private readonly IMessageCollection _messageCollection;
        /// <summary>
        /// Holds at most one element. The ActiveProject setter clears the collection and then adds
        /// the new value, which may be null, so enumerating this service yields just the active
        /// project.
        /// </summary>
        private readonly ObservableCollection<Project> _projects = new ObservableCollection<Project>();
        private Project _activeProject;
        private readonly PubSubEvent<ActiveDocumentChangedEvent> _activeDocumentChanged;

        public Project ActiveProject
        {
            get { return _activeProject; }
            // Assigning the same project again does nothing. Any other value, including null,
            // clears the message collection and notifies listeners through OnActiveProjectChanged.
            set
            {
                if (value != _activeProject)
                {
                    _activeProject = value;
                    _projects.Clear();
                    _projects.Add(value);
                    OnActiveProjectChanged();
                }
            }
        }

        public RecentProjectList RecentProjects { get; }

        public IEnumerable<string> RecentProjectsFileNames
        {
            get
            {
                return RecentProjects.RecentProjects.Select(p => p.ProjektDateiPfad);
            }
        }

        public ProjectServices(RecentProjectList recentProjectList, IGlobalEventAggregator globalEventAggregator, IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
            StudioEngine.Terminating += StudioEngine_Terminating;
            _projects.CollectionChanged += _projects_CollectionChanged;
            _activeDocumentChanged = globalEventAggregator.GetEvent<ActiveDocumentChangedEvent>();
            globalEventAggregator.Subscribe<ProjektDeckblattChangedEvent>(OnProjektDeckblattChanged);
            RecentProjects = recentProjectList;
        }

        /// <summary>
        /// Reads ActiveProject.FileName, so an active project is expected here. SingleOrDefault
        /// throws if the recent list holds the same path twice. When the call arrives off the UI
        /// thread, the list update is marshalled to the application dispatcher.
        /// </summary>
        private void OnProjektDeckblattChanged(ProjektDeckblattChangedEvent eventArgs)
        {
            var recentProjectItem = RecentProjects.RecentProjects.SingleOrDefault(p => p.ProjektDateiPfad == ActiveProject.FileName);

            if (recentProjectItem != null)
            {
                if (Application.Current.Dispatcher.CheckAccess())
                {
                    UpdateRecentProjectList(recentProjectItem);
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(
                        ()=> UpdateRecentProjectList(recentProjectItem));
                } 
            }
        }

        /// <summary>
        /// Removing and then re-adding the entry stores the active project's current cover sheet
        /// under the same path, replacing the older one.
        /// </summary>
        private void UpdateRecentProjectList(IRecentProjectListItem aktuellesProjekt)
        {
            RecentProjects.RemoveRecentProject(aktuellesProjekt.ProjektDateiPfad);
            RecentProjects.AddRecentProject(aktuellesProjekt.ProjektDateiPfad, ActiveProject.ProjektDeckblatt);
        }

        /// <summary>
        /// The folder of the new project file must not exist yet; otherwise an
        /// InvalidUserOperationException is thrown before anything is created. The new project
        /// becomes active and enters the recent list before ProjectCreated fires.
        /// </summary>
        public Project CreateProject(string newProjectFullFileName)
        {
            string folder = Path.GetDirectoryName(newProjectFullFileName);

            if (Directory.Exists(folder))
            {
                throw new InvalidUserOperationException(
                    string.Format(Resources.ProjectServices_CreateProject_Das_Projekt___0___kann_nicht_erstellt_werden__weil_der_Projektordner___1___bereits_existiert_, 
                    Path.GetFileName(newProjectFullFileName), 
                    folder), false);
            }
            ActiveProject =  Project.CreateNew(newProjectFullFileName);
            RecentProjects.AddRecentProject(newProjectFullFileName);
            OnProjectCreated(ActiveProject);
            return ActiveProject;
        }

        /// <summary>
        /// Copies the whole old project folder into the new folder, renames the files named after
        /// the old project, and then opens the result. OpenProject returns null when the current
        /// project declines to close, and in that case ProjectCreated is not raised.
        /// </summary>
        public Project CreateProjectFromExistingProject(string oldProjectFullFileName, string newProjectFullFileName)
        {
            var oldProjectPath = Path.GetDirectoryName(oldProjectFullFileName);
            var newProjectPath = Path.GetDirectoryName(newProjectFullFileName);

            FileIOHelper.RecursiveCopyFiles(oldProjectPath, newProjectPath, true, true);

            RenameDpjFile(oldProjectFullFileName, newProjectFullFileName);

            Project project = OpenProject(newProjectFullFileName);
            if (project != null)
            {
                OnProjectCreated(project);
            }
            return project;
        }

        /// <summary>
        /// Every file in the new folder whose name contains the old base name gets that text
        /// replaced. For example, with "Alpha.dpj" and "Beta.dpj", "Alpha.user" becomes
        /// "Beta.user". Each rename is a copy followed by a delete, and names that stay equal when
        /// compared case-insensitively are skipped.
        /// </summary>
        private void RenameDpjFile(string oldProjectFullFileName, string newProjectFullFileName)
        {
            string newProjectPath = Path.GetDirectoryName(newProjectFullFileName);
            if (string.IsNullOrEmpty(oldProjectFullFileName) || string.IsNullOrEmpty(newProjectFullFileName))
            {
                return;
            }

            var oldProjectFilenameWithoutExtension =
                Path.GetFileNameWithoutExtension(Path.Combine(newProjectPath, Path.GetFileName(oldProjectFullFileName)));
            var relatedProjectFilenamePattern = "*" + oldProjectFilenameWithoutExtension + "*.*";
            var relatedProjectFilenames = Directory.GetFiles(newProjectPath, relatedProjectFilenamePattern);
            var projectFilenameWithoutExtension = Path.GetFileNameWithoutExtension(Path.GetFileName(newProjectFullFileName));
            foreach (var projectFile in relatedProjectFilenames)
            {
                var fi = new FileInfo(projectFile);
                var name = fi.Name;
                name = name.Replace(oldProjectFilenameWithoutExtension, projectFilenameWithoutExtension);
                var target = Path.Combine(fi.DirectoryName, name);
                if (string.Equals(target, fi.FullName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                File.Copy(fi.FullName, target);
                File.Delete(fi.FullName);
            }
        }

        /// <summary>
        /// Erzeugt ein neues Projekt aus einer Projektvorlage.
        /// </summary>
        /// <param name="fullTemplateFileName"></param>
        /// <param name="newProjectFullFileName"></param>
        /// <returns></returns>
        public Project CreateProjectFromTemplate(string fullTemplateFileName, string newProjectFullFileName)
        {
            var template = new ProjectTemplate(fullTemplateFileName);
            string projectPath = Path.GetDirectoryName(newProjectFullFileName);

            // An existing folder is rejected before extraction starts. Any later failure deletes
            // the folder created at the next step and rethrows, so the target folder is removed
            // again.
            if (Directory.Exists(projectPath))
            {
                throw new InvalidUserOperationException(Resources.ProjectServices_CreateProjectFromTemplate_Projekt_existiert_bereits_, false);
            }

            Directory.CreateDirectory(projectPath);
            try
            {
                // Entry names are decoded with the encoding detected for the template file. Empty
                // directories are kept, so the template's folder structure appears in full.
                var extractor = new FastZip
                    {
                        CreateEmptyDirectories = true, 
                        StringCodec = StringCodec.FromEncoding(Talrovel.Studio.Engine.Services.Persistence.ZipFile.GetZipFileEncoding(template.TemplateFile))
                    };
                
                #pragma warning disable S5042
                extractor.ExtractZip(template.TemplateFile, projectPath, string.Empty);
                #pragma warning restore S5042

                // The first top-level file ending in ".dpj" is taken as the template's project
                // file and moved to the requested name. First throws if no such file exists, which
                // triggers the cleanup in the catch block.
                var projectFile = Directory.GetFiles(projectPath, "*", SearchOption.TopDirectoryOnly).First(item => item.EndsWith(".dpj"));
                File.Move(projectFile, newProjectFullFileName);

                RenameRelatedProjectFiles(projectFile, newProjectFullFileName);

                Project project = OpenProject(newProjectFullFileName);
                if (project != null)
                {
                    OnProjectCreated(project);
                }
                return project;
            }
            catch
            {
                Directory.Delete(projectPath, true);
                throw;
            }
        }

        /// <summary>
        /// Renames top-level files whose names start with the full old project file name, extension
        /// included. For example, "Old.dpj.user" becomes "New.dpj.user" when the new file is
        /// "New.dpj". The replacement is applied to the whole path string.
        /// </summary>
        private void RenameRelatedProjectFiles(string projectFile, string newProjectFullFileName)
        {
            string oldProjectName = Path.GetFileName(projectFile);
            string newProjectName = Path.GetFileName(newProjectFullFileName);
            var projectFilenames = Directory.GetFiles(Path.GetDirectoryName(projectFile), "*", SearchOption.TopDirectoryOnly);

            foreach (var file in projectFilenames)
            {
                if (Path.GetFileName(file).StartsWith(oldProjectName))
                {
                    string newFile = file.Replace(oldProjectName, newProjectName);
                    File.Move(file, newFile);
                }
            }
        }

        public IEnumerator<Project> GetEnumerator()
        {
            return  _projects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _projects.GetEnumerator();
        }

        /// <summary>
        /// Benachrichtigt, das das aktive Projekt geändert wurde
        /// </summary>
        protected virtual void OnActiveProjectChanged()
        {
            // The messages are cleared before the handlers run, so handlers start from an empty
            // message collection. The event is raised with a null sender.
            _messageCollection.Clear();
            ActiveProjectChanged?.Invoke(null, new ProjectEventArgs{ Project = ActiveProject});
        }

        #region IActiveDocumentService

        /// <summary>
        /// A null document restores the global container. The published event carries the
        /// document's container, or null when there is no document.
        /// </summary>
        public void OnActiveDocumentChanged(IDocument document)
        {
            ServiceLocator.SetUnityContainer(document != null ? document.UnityContainer : ServiceLocator.GlobalUnityContainer);
            _activeDocumentChanged.Publish(new ActiveDocumentChangedEvent(document, document != null ? document.UnityContainer : null));
        }

        #endregion

        /// <summary>
        /// When the current project declines to close, nothing changes and null is returned.
        /// Otherwise the file is loaded, made active and recorded in the recent list.
        /// </summary>
        public Project OpenProject(string fileName)
        {
            if (ActiveProject != null && !ActiveProject.Close(false))
            {
                return null;
            }

            ActiveProject = Project.CreateFromFile(fileName);
            RecentProjects.AddRecentProject(fileName);

            return ActiveProject;
        }

        /// <summary>
        /// Wird aufgerufen, wenn ein neues Projekt erstellt wurde. (CreateProject, CreateProjectFromTemplate, CreateProjectFromExistingProject)
        /// </summary>
        public event EventHandler<ProjectEventArgs> ProjectCreated;

        /// <summary>
        /// Wird aufgerufen, wenn das aktive Projekt geändert wurde.
        /// </summary>
        public event EventHandler<ProjectEventArgs> ActiveProjectChanged;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event EventHandler<DocumentEventArgs> DocumentDeleted;

        internal void OnDocumentDeleted(IDocument document)
        {
            // Here the sender is the document itself, whereas the other events pass this service.
            DocumentDeleted?.Invoke(document, new DocumentEventArgs { Document = document });
        }

        private void OnProjectCreated(Project project)
        {
            ProjectCreated?.Invoke(this, new ProjectEventArgs { Project = project });
        }

        private void StudioEngine_Terminating(object sender, EventArgs e)
        {
            ActiveProject?.Close(false);
        }

        private void _projects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Invoke(sender, e);
        }

        public IDocument GetActiveDocument()
        {
            return ActiveProject?.ActiveDocument;
        }

        public event EventHandler<DocumentEventArgs> DocumentOpened;

        internal void OnDocumentOpened(IDocument document)
        {
            DocumentOpened?.Invoke(this, new DocumentEventArgs { Document = document });
        }

        public event EventHandler<DocumentRenamedEventArgs> DocumentRenamed;


        /// <summary>
        /// Sets the new name first, then saves the whole active project, and finally reports both
        /// the old absolute name and the old relative name to DocumentRenamed listeners.
        /// </summary>
        public void RenameDocument(DocumentBase document, string newRelativeFilename)
        {
            var oldFilename = document.FileName;
            var oldRelativeFilename = document.FileNameWithoutExtension;
            document.FileNameWithoutExtension = newRelativeFilename;

            ActiveProject.Save();

            OnDocumentRenamed(document, oldFilename, oldRelativeFilename);
        }


        private void OnDocumentRenamed(IDocument document, string oldAbsoluteFilename, string oldRelativeFilename)
        {
            DocumentRenamed?.Invoke(this, new DocumentRenamedEventArgs(document, oldAbsoluteFilename, oldRelativeFilename));
        }

        /// <summary>
        /// Before closing, the active project's recent entry is replaced with one that carries its
        /// current cover sheet.
        /// </summary>
        public void CloseActiveProject()
        {
            if (ActiveProject != null)
            {
                var existingItem = RecentProjects.RecentProjects.SingleOrDefault(p => p.ProjektDateiPfad == ActiveProject.FileName);
                if (existingItem != null)
                {
                    RecentProjects.RemoveRecentProject(existingItem);
                }
                RecentProjects.AddRecentProject(ActiveProject.FileName, ActiveProject.ProjektDeckblatt);
            }
            ActiveProject?.Close(false);
        }
    }
}
