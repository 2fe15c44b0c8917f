using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

using Talrovel.Common;
using Talrovel.Common.Commands;
using Talrovel.Common.Exceptions;
using Talrovel.Common.IO;
using Talrovel.Common.Patterns;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Services.Persistence;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.StandardDialogs;

using Talrovel.ProjectDataStore;

using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel.Persistence;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Events.Document;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Services;

using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.Graphics;

using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.DocumentModel
{
    /// <summary>
    /// Basis des DocumentModel. Jedes Document im Model hängt von dieser Basis ab.
    /// Die Klasse kapselt alle wichtigen Zugriffe auf den Objektspeicher und auf
    /// die aktiven Filter. Von ihr können weitere Dokumenttypen abgeleitet werden.
    /// Sollen die Dokumente sich selbst editieren, ist IEditableDocument zu implementieren.
    /// </summary>
    [Serializable]
	public abstract class DocumentBase : IVisitable, ICommands, IDocument, INotifyPropertyChanged
	{
        #region ApplicationFolders

        /// <summary>
        /// Gibt die ApplicationFolders zurück.
        /// </summary>
        protected IApplicationFolders ApplicationFolders;

        #endregion

        #region Framework

        /// <summary>
        /// Wird benutzt um die globale Statusleiste zu drucken.
        /// </summary>
        /// <value>The status bar.</value>
        private readonly IStatusBar _statusBar;

        #endregion

        #region Names

        /// <summary>
        /// Filename extension of oject repository.
        /// </summary>
        [NonSerialized]
        public const string ObjectRepositoryFileExtension = ".storage";

        /// <summary>
        /// Filename of oject repository.
        /// </summary>
        [NonSerialized]
        public const string ObjectRepositoryFileName = "ObjectRepository";

        #endregion

        #region CommandsInterpreter and Registry

        /// <summary>
        /// The registry that is used to find a handler for a certain file extension.
        /// </summary>
        [NonSerialized]
        protected readonly DocumentTypeProviderRegistry _documentTypeProviderRegistry;

        /// <summary>
        /// Gibt die zur aktuellen DokumentBase kompatibelen Commands zurück.
        /// </summary>
        /// <value></value>
        public IEnumerable<Command> Commands
        {
            get
            {
                // The result is built on every read: the document's own commands united with those
                // the interpreter finds for this object, with duplicates removed by Union.
                return
                    _commands.Union(
                        ServiceLocator.Resolve<ICommandInterpreter>().GetCommandsForObject(this));
            }
        }

        #endregion

        #region DefaultCommand

        /// <summary>
        /// Gibt das Standardcommand zurück. Wird dies im linken Projektbaum aktiv (doppelt) ausgewählt, so wird
        /// dieses Kommando ausgeführt.
        /// </summary>
        public Command DefaultCommand { get; protected set; }

        #endregion

        [NonSerialized]
        internal readonly ProjectServices _projectServices;

        private readonly IApplicationInfo _applicationInfo;

        [NonSerialized]
        protected LockFile _LockFile;

        #region Local

        #region IsChecked

        private bool _IsChecked;

        #endregion

        #region Modified

        [NonSerialized]
        private bool _Modified;

        #endregion

        #region FilenameWithoutPath

        /// <summary>
        /// Gets or sets the FilenameWithoutPath.
        /// </summary>
        /// <value>Dateiname ohne Path</value>
        protected string _FilenameWithoutPath;

        #endregion

        #region Image

        /// <summary>
        /// Gets the Image.
        /// </summary>
        /// <value>The Image.</value>
        [NonSerialized]
        private ImageSource _Image;

        /// <summary>
        /// Gets or sets the Image.
        /// </summary>
        /// <value>Bild des Dokuments.</value>
        public virtual ImageSource Image
        {
            get { return _Image; }
            set
            {
                // Compared by reference on purpose, so assigning an equal but distinct ImageSource
                // still raises Image.
                if ((object)_Image != (object)value)
                {
                    _Image = value;
                    OnPropertyChanged("Image");
                }
            }
        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Erzeugt ein neues Dokument des Dokumenttyps.
        /// <param>FileName ist der komplette Dateiname incl. fester Dateierweiterung</param>
        /// </summary>
        protected DocumentBase(string fileName)
        {
            ApplicationFolders = ServiceLocator.Resolve<IApplicationFolders>();
            _applicationInfo = ServiceLocator.Resolve<IApplicationInfo>();
            _statusBar = ServiceLocator.Resolve<IStatusBar>();
            _documentTypeProviderRegistry = ServiceLocator.Resolve<DocumentTypeProviderRegistry>();
            _projectServices = ServiceLocator.Resolve<IProjectServices>() as ProjectServices;

            // Project and DocumentFolder get no repository of their own. Every other document gets
            // "<fileName>.storage", parented to the active project's repository, so the active
            // project must already be set when a plain document is built.
            if(!(this is Project) && !(this is DocumentFolder))
            {
                CreateObjectRepository(fileName + ObjectRepositoryFileExtension);
            }

            _FilenameWithoutPath = Path.GetFileName(fileName);
            DocumentTypeProvider = _documentTypeProviderRegistry.GetDocumentTypeProviderForType(GetType());
            // Each document gets its own child container off the global one. The UnityContainer
            // setter registers this document and fresh per-document services into it.
            UnityContainer = ServiceLocator.GlobalUnityContainer.CreateChildContainer();
            // Dispatched to the UI thread when a WPF application exists, so the image may be set
            // only after the constructor returns. Without an application it runs inline.
            UpdateDocumentImageFromUIThread();
            _commands = new CommandCollection();
            // Goes through the property rather than the field, but it raises nothing here because
            // _Modified is already false.
            Modified = false;
        }

        [Microsoft.Practices.Unity.Dependency]
        public IMessageBox MessageBox { get; set; }

        #endregion

        #region Path/files

        #region FileExtension

        /// <summary>
        /// Gets the FileExtension.
        /// </summary>
        /// <value>Dateierweiterung</value>
        public string FileExtension
        {
            get { return Path.GetExtension(_FilenameWithoutPath); }
        }

        #endregion

        #region FileName

        /// <summary>
        /// Gets the FileName.
        /// </summary>
        /// <value>Dateiname des Dokuments</value>
        public virtual string FileName
        {
            get { return GetFileNameWithPath(); }
        }

        #endregion

        #region FileNameWithoutExtension

        /// <summary>
        /// Gets the FileNameWithoutExtension.
        /// </summary>
        /// <value>Dateiname ohne Erweiterung.</value>
        public virtual string FileNameWithoutExtension
        {
            get { return Path.GetFileNameWithoutExtension(FileName); }
            set
            {
                // Keeps the current extension, so setting "Plan" on "Old.calc" renames the file to
                // "Plan.calc" through FileNameWithoutPath.
                FileNameWithoutPath = value + FileExtension;
                OnPropertyChanged("FileNameWithoutExtension");
            }
        }

        #endregion

        #region FileNameRelativeToProjectPath

        /// <summary>
        /// Gets the name of the file relative to the project.
        /// </summary>
        /// <value>The name of the file relative to the project.</value>
        /// <exception cref="ArgumentException">The file is not a part of the project!</exception>
        public string FileNameRelativeToProject
        {
            get
            {
                string projectPath = Project.ProjectPath;
                // Plain prefix test with culture-sensitive comparison. A project path of "C:\P"
                // with a file "C:\P\a\b.x" yields "\a\b.x", still starting with a separator.
                if (FileName.StartsWith(projectPath))
                {
                    return FileName.Substring(projectPath.Length);
                }
                throw new ArgumentException(string.Format(Properties.Resources.DocumentBase_FileNameRelativeToProject_, projectPath, FileName));
            }
        }

        #endregion

        #region FileNameWithoutPath

        /// <summary>
        /// Gets the FileNameWithoutPath.
        /// </summary>
        /// <value>Dateiname ohne Pfad.</value>
        public string FileNameWithoutPath
        {
            get { return _FilenameWithoutPath; }
            set
            {
                // The first assignment, when the field is still empty, only stores the name. Every
                // later change to a different name renames the file on disk first, and throws if
                // the document is open.
                if (!string.IsNullOrEmpty(_FilenameWithoutPath) && value != _FilenameWithoutPath)
                {
                    Rename(value);
                }
                _FilenameWithoutPath = value;
                OnPropertyChanged("FileNameWithoutPath");
            }
        }

        #endregion

        #region RecoveryFileName

        /// <summary>
        /// Gets the name of the recovery file.
        /// </summary>
        protected virtual string RecoveryFileName
        {
            get { return FileName + ".bak"; }
        }

        #endregion

        #region Project

        /// <summary>
        /// Gets or sets the project.
        /// </summary>
        /// <value>Project that contains the document.</value>
        public Project Project { get; set; }

        #endregion

        #region ParentFolder

        /// <summary>
        /// Gets or sets the ParentFolder.
        /// </summary>
        /// <value>DokumentOrdner in dem sich das Dokument befindet.</value>
        public DocumentFolder ParentFolder { get; set; }

        #endregion

        #region RelativProjectPath

        /// <summary>
        /// Gets the relativ project path.
        /// </summary>
        /// <value>The relativ project path.</value>
        public string RelativProjectPath
        {
            get
            {
                // A document with no folder returns its name without extension, while nested
                // documents use the full file name after the folder path.
                if (ParentFolder == null)
                {
                    return FileNameWithoutExtension;
                }
                return ParentFolder.RelativProjectPath + "/" + FileNameWithoutPath;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Erstellt die verwalteten Dateien als Kopie (bei gleichbleibenden Namen) oder
        /// mit neuen Namen.
        /// </summary>
        /// <param name="newFullQualifiedFolderName">Der vollqualifizierte Ordnername, in den die neuen Dateien gestellt werden sollen.</param>
        /// <param name="newDocumentBaseName">Neuer Objektname um den baum herum.</param>
        public void CopyRelatedDocuments(string newFullQualifiedFolderName, string newDocumentBaseName, bool skipExistingFiles = false)
        {
            foreach (string file in GetRelatedDocuments())
            {
                // Every related file keeps its own last extension under the new base name. For
                // example "A.calc.png" becomes "<newBase>.png".
                string destinationPath = Path.Combine(newFullQualifiedFolderName, newDocumentBaseName + new FileInfo(file).Extension);

                if (skipExistingFiles && File.Exists(destinationPath))
                    continue;

                // Overwrites existing targets unless skipExistingFiles made the loop skip them.
                File.Copy(file, destinationPath, true);
            }
        }


        /// <summary>
        /// Kopiert das Dokument in einen neuen DocumentOrdner.
        /// </summary>
        /// <param name="folder">The destination folder.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId =
                               "0", Justification = "folder is checked after the first access.")]
        public virtual void CopyTo(DocumentFolder folder)
        {
            if (folder == null)
            {
                throw new ArgumentNullException("folder");
            }

            IDocument doc;

            var fileNameInfo = new FileInfo(FileName);

            // A name that is still free in the target folder is added under the same name.
            // Otherwise the user is asked for a new one.
            if (!folder.Documents.ContainsFile(fileNameInfo.Name))
            {
                // AddExisting is given the source path, not a path in the target folder.
                doc = folder.Documents.AddExisting(FileName);

                // Related Documents
                FileIOHelper.CopyRelatedDocuments(FileName, Path.Combine(folder.FileName, FileNameWithoutPath));
            }
            else
            {
                // The "{0}" in the pattern is filled by FileNameGenerator with a number that is
                // free in folder.FileName, and the result is offered as the default name.
                string fileName = new FileNameGenerator().GenerateFileName(FileNameWithoutExtension + " (Kopie {0})" + FileExtension, folder.FileName);

                var file = (new FileInfo(fileName)).Name;
                var extension = (new FileInfo(fileName)).Extension;
                // Strips the extension to prefill the input box. For example "X (Kopie 1).calc"
                // gives "X (Kopie 1)".
                var fileWithoutExtension = file.Substring(0, file.LastIndexOf(extension));
                string filepath;
                string filename;
                do
                {
                    IInputBoxDialog inputBox = ServiceLocator.Resolve<IInputBoxDialog>();
                    string title = Properties.Resources.DocumentBase_CopyTo_Datei_kopieren;
                    string labeltext = string.Format(Properties.Resources.DocumentBase_CopyTo_Bitte_geben_Sie_den_neuen_Namen_für_die_Kopie_der_Datei___0___ein_, FileNameWithoutPath);
                    filename = inputBox.GetString(title, null, fileWithoutExtension, labeltext);
                    // A null result means the user cancelled, and the method leaves without
                    // copying anything or raising OnAddedToProject.
                    if (filename == null)
                    {
                        _copyCancelled = true;
                        return;
                    }
                    filename += extension;
                    filepath = Path.Combine(folder.FileName, filename);
                    if (File.Exists(filepath))
                    {
                        MessageBox.Show(string.Format(Properties.Resources.DocumentBase_CopyTo_Dateiname_Existiert, filename), null,
                                        TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.OK);
                    }
                } while (filename == extension || File.Exists(filepath));

                // No overwrite flag is passed, so this throws if the file appeared after the
                // check.
                File.Copy(FileName, filepath);
                doc = folder.Documents.AddExisting(filepath);

                // Related Documents
                FileIOHelper.CopyRelatedDocuments(FileName, filepath);
            }
            doc.OnAddedToProject();
        }

        /// <summary>
        /// Löscht/entfernt das Dokument.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Need all Exceptions.")]
        public virtual void Delete()
        {
            // The document is closed first so that Close can remove its lock and recovery files
            // and the editor is detached before the file goes away.
            if (IsOpen)
            {
                Close();
            }

            if (File.Exists(FileName))
            {
                try
                {
                    File.Delete(FileName);
                }
                catch (IOException e)
                {
                    // Only IOException is wrapped into a user-facing error. Other failures, such
                    // as access denied, pass through unchanged.
                    throw new InvalidUserOperationException(string.Format(Properties.Resources.DocumentBase_Delete_, FileName), e);
                }
            }

            DeleteLockFile();
            DeleteRecoveryFiles();
            DeleteRelatedFiles();

            if (ParentFolder != null)
            {
                ParentFolder.Documents.Remove(this);
            }

            // Project must not be null here. The project file is saved after the folder entry is
            // removed, so the removal is persisted.
            Project.SaveProjectFileAndConfiguration();
            OnDeleted();
            _projectServices.OnDocumentDeleted(this);
        }

        /// <summary>
        /// Hilfsmethode für OnEditDocument() - öffnet das Dokument mit dem DefaultEditor,
        /// falls es noch geschlossen ist, schaltet ansonsten auf das Dokument um.
        /// </summary>
        public void Edit()
        {
            using (_statusBar.CreateMessage(string.Format(Properties.Resources.Status_OpenDocument, FileNameWithoutPath), true))
            {
                // Editieren
                OnEditDocument();
            }
        }

        public virtual void ExecuteDefaultCommand()
        {
            if (DefaultCommand != null)
            {
                DefaultCommand.Execute(this);
            }
        }

        #region IsOpen

        /// <summary>
        /// Gets a value indicating whether this instance is open.
        /// </summary>
        /// <value><c>true</c> if this instance is open; otherwise, <c>false</c>.</value>
        public bool IsOpen { get; protected set; }

        #endregion

        #region GetMissingDocumentImage

        /// <summary>
        /// Liefert das Bild für ein nicht vorhandenes unbekanntes Dokument.
        /// </summary>
        /// <returns>Image</returns>
        public ImageSource GetMissingDocumentImage()
        {
            return
                ImageHelper.CreateBitmapImageFromResource
                    ("pack://application:,,,/Talrovel.Studio.Engine;component/DocumentModel/Images/document_missing_16.png");
        }

        /// <summary>
        /// Liefert den kompletten Dateipfad.
        /// </summary>
        /// <returns>Dateipfad</returns>
        public string GetFileNameWithPath()
        {
            return Path.Combine(GetPath(), _FilenameWithoutPath);
        }


        /// <summary>
        /// Liefert die Referenzen auf alle managed Files (z.B. Image-Outputs).
        /// </summary>
        /// <returns></returns>
        public virtual IEnumerable<string> GetRelatedDocuments()
        {
            // Looks in the parent folder's directory, or next to the file when there is no folder.
            string path = ParentFolder != null ? ParentFolder.FileName : Path.GetDirectoryName(FileName);
            string actualFile = FileName;
            // Matches "<name.ext>.*", which covers companions such as "A.calc.png". The document
            // itself is then excluded by a case-insensitive compare, and lock and backup files by
            // suffix.
            string name = FileNameWithoutPath + ".*";
            return from file in Directory.GetFiles(path, name)
                   where !(file.EndsWith(".lock") || file.ToLower() == actualFile.ToLower() || file.EndsWith(".bak"))
                   select file;
        }

        /// <summary>
        /// Liefert den absoluten Pfad für ein Dokument.
        /// </summary>
        /// <returns>Pfad</returns>
        public virtual string GetPath()
        {
            if (ParentFolder == null)
            {
                // Without a folder, the path comes from the active project, not from this
                // document's own Project.
                return _projectServices.ActiveProject.ProjectPath;
            }
            return ParentFolder.GetPath();
        }

        #endregion

        [NonSerialized]
        protected CommandCollection _commands = new CommandCollection();

        public void CreateObjectRepository(string filename)
        {
            ObjectRepository = new ObjectRepository(filename)
                               {
                                   ParentRepository = _projectServices.ActiveProject.ObjectRepository
                               };
        }



        #region UpdateDocumentImage

        private ImportFilter GetCurrentImportFilter()
        {
            if (DocumentTypeProvider == null)
            {
                return null;
            }
            return
                DocumentTypeProvider.ImportFilters.Where(
                    filter => filter.FileExtension == FileExtension).FirstOrDefault();
        }

        #endregion

        #region Event Methods

        protected virtual void OnActivated()
        {
            if (Activated != null)
            {
                Activated(this, new DocumentEventArgs { Document = this });
            }
        }

        protected virtual void OnClosed()
        {
            DisposeUnityContainer();
            if (Closed != null)
            {
                Closed(this, new DocumentEventArgs { Document = this });
            }
        }

        /// <summary>
        /// Dispose der Kind-Elemente des UnityContainer.
        /// </summary>
        private void DisposeUnityContainer()
        {
            // Guards against disposing the global root container. Only a child container, which
            // has a parent, may be disposed.
            if (UnityContainer.Parent == null)
            {
                throw new InvalidOperationException("The global unityContainer can´t be disposed!");
            }

            UnityContainer.Dispose();
            // A fresh child container is created so that a later Open can register its services
            // again.
            UnityContainer = ServiceLocator.GlobalUnityContainer.CreateChildContainer();
        }

        protected virtual void OnDeleted()
        {
            if (Deleted != null)
            {
                Deleted(this, new DocumentEventArgs { Document = this });
            }
        }

        /// <summary>
        /// Kündigt das Löschen des Dokuments an.
        /// </summary>
        /// <returns>True, wenn das Löschen abgebrochen werden soll.</returns>
        protected virtual bool OnDeleting()
        {
            var eventArgs = new CancelEventArgs(false);
            if (Deleting != null)
            {
                Deleting(this, eventArgs);
            }
            // True means a handler asked to cancel, which is the opposite of what OnClosing
            // returns.
            return eventArgs.Cancel;
        }

        /// <summary>
        /// Beginnt mit der Bearbeitung des Dokuments (wird aufgerufen durch Edit).
        /// </summary>
        protected virtual void OnEditDocument()
        {
            if (!File.Exists(FileName))
            {
                throw new InvalidUserOperationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.DocumentBase_OnEditDocument_Datei_kann_nicht_bearbeitet_werden__weil_die_Datei_nicht_gefunden_wurde,
                        FileNameWithoutPath, FileName));
            }
            Editor = _documentTypeProviderRegistry.ResolveEditor(FileName);
            if (Editor == null)
            {
                throw new InvalidUserOperationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.DocumentBase_OnEditDocument_Datei_kann_nicht_bearbeitet_werden_weil_kein_Editor_für_diesen_Dateityp_registriert_ist,
                        FileNameWithoutPath));
            }

            // show the document content
            if (Editor is DefaultDocumentEditor == false)
            {
                Activate();
            }

            // continue with edit...
            Editor.EditDocument(this);
        }

        protected void OnModifiedChanged()
        {
            var handler = ModifiedChanged;
            if (handler != null)
                handler(this, null);
        }

        /// <summary>
        /// Benarichtigt alle Interessenten, das sich eine Eigenschaft geändert hat.
        /// Wird verwendet für IComponents und IComponentViews.
        /// </summary>
		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnSaveAsRecoveryFile()
        {
            DocumentTypeProvider.SaveAsRecoveryFile(this, RecoveryFileName);
        }

        #endregion

        #region Events

        public event EventHandler<DocumentEventArgs> Activated;

        public event EventHandler<DocumentEventArgs> Closed;

        public event EventHandler<CancelEventArgs> Closing;

        public event EventHandler<DocumentEventArgs> AddedToProject;

        public event EventHandler<DocumentEventArgs> Deleted;

        public event EventHandler<CancelEventArgs> Deleting;

        public event EventHandler ModifiedChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<DocumentEventArgs> Saving;

        #endregion

        /// <summary>
        /// Das Dokument wird im Editor für den jeweiligen Dokumenttyp angezeigt.
        /// </summary>
        public virtual void Activate()
        {
            if(Project.ActiveDocument != this)
            {
                Project.ActiveDocument = this;
                OnActivated();
            }
        }

        /// <summary>
        /// Schließt das Dokument.
        /// </summary>
        /// <returns>True, wenn das Dokument geschlossen wurde, andernfalls - wenn
        /// mit cancel ein Benutzerabbruch assoziiert ist - false</returns>
        public virtual bool Close(bool canCancel = false)
        {
            // A document that is not open reports false, just like a cancelled close.
            if (!IsOpen)
            {
                return false;
            }
            // Here the project returning true vetoes the close.
            if (Project.OnDocumentClosing(this))
            {
                return false;
            }
            // When canCancel is true, the Closing event is not raised at all and handlers get no
            // chance to veto.
            if (!canCancel && !OnClosing())
            {
                return false;
            }
            if (_projectServices.ActiveProject.ActiveDocument == this)
            {
                _projectServices.ActiveProject.ActiveDocument = null;
            }

            // OnClosed disposes and replaces the document's container before the project is told
            // the document has closed.
            OnClosed();
            Project.OnDocumentClosed(this);
            // Writes the field directly, so ModifiedChanged and Project.OnDocumentModified are not
            // raised on close.
            _Modified = false;
            IsOpen = false;
            Editor = null;
            DeleteLockFile();
            DeleteRecoveryFiles();
            return true;
        }

        /// <summary>
        /// Aktuellsieren des Dokument-Images.
        /// </summary>
        public virtual void Redraw()
        {
        }

        #region Save Methoden

        /// <summary>
        /// Aktualisert das DokumentImage im UIThread.
        /// </summary>
        public virtual void UpdateDocumentImageFromUIThread()
        {
            if(Application.Current != null)
            {
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                                            new Action(UpdateDocumentImage));
            }
            else
            {
                UpdateDocumentImage();
            }
        }

        /// <summary>
        /// Speichert das Dokument unter einem neuen Namen und Verzeichnisnamen.
        /// </summary>
        /// <param name="neuerParentFolder">Der neue Dereictory.</param>
        /// <param name="neuerDateiName">Der neue Dateiname.</param>
        /// <param name="exportFilter">Filter</param>
		public virtual void SaveAs(DocumentFolder neuerParentFolder, string neuerDateiName, ExportFilter exportFilter)
		{
            // The lock is released while the file is copied and renamed. The finally block always
            // takes it again on the resulting FileName, even when an exception is thrown.
            DeleteLockFile();

            try
			{
				// Werte merken
				string oldFileName = FileName;
				DocumentFolder oldParentFolder = ParentFolder;

                // Datei kopieren
                neuerParentFolder.Documents.CopyFile(oldFileName, neuerDateiName);

				bool different = !Equals(oldParentFolder, neuerParentFolder);
				// The position is read before removal so that the document that replaces the old
				// file can take the same slot.
				int oldPosition = oldParentFolder.Documents.IndexVonDokument(this);

				if (different)
				{
					oldParentFolder.Documents.Remove(this);
				}

                // setzen der neuen Werte
                ParentFolder = neuerParentFolder;
                // Sets the field directly to bypass the FileNameWithoutPath setter, which would
                // rename the old file on disk.
                _FilenameWithoutPath = Path.GetFileName(neuerDateiName);

                // A new document object takes over the old file at its old position, while this
                // instance now stands for the new file.
                var alterNachfolger = (DocumentBase)oldParentFolder.Documents.CreateAndInitializeDocument(oldFileName,
                                                                                                oldPosition);

				if(different)
				{
					// A position of -1 is passed when the document is added to the new folder.
					neuerParentFolder.Documents.AddInitializedDocument(this, -1);
				}

			    SaveUsingExportFilter(() => exportFilter.SaveDocument(this, GetFileNameWithPath()));

                // Recovery files of the old file are left to its successor, which now owns it.
                alterNachfolger.DeleteRecoveryFiles();

				// An empty property name tells bindings that all properties have changed.
				OnPropertyChanged(string.Empty);

			}
			finally
			{
				CreateLockFile();
			}
		}
        
		/// <summary>
		/// Speichert das Dokument als rates Dokument.
		/// </summary>
		public void SaveAsRecoveryFile()
		{
			OnSaveAsRecoveryFile();
			if(SavingAsRecovery != null)
			{
				SavingAsRecovery(this, this);
			}
		}

		public event EventHandler<IDocument> SavingAsRecovery;

		/// <summary>
		/// Speichert das Dokument mit der übergebenen Aktion und aktualisiert danach dessen Zustand.
		/// </summary>
		private void SaveUsingExportFilter(Action saveAction)
		{
            // Version and license key are stamped into the repository before saving, so they are
            // written with this save.
            UpdateDocumentProperties();

            // Speicherung ankündigen
            OnSaving();

            saveAction();

		    // Recovery files are removed only after the save action returned without an exception,
		    // so a failed save keeps them.
		    DeleteRecoveryFiles();

            UpdateDocumentImage();
            Modified = false;

            if(Project != null)
                Project.OnDocumentSaved(this);
		}

        protected void DeleteRecoveryFiles()
		{
            new DocumentRecovery(FileName).DeleteRecoveryFiles();
		}

        private void UpdateDocumentProperties()
        {
            // An empty key fetches the document's single DocumentProperties. The true argument
            // appears to create it when it is missing.
            DocumentProperties documentProperties = ObjectRepository.GetObject<DocumentProperties>("", true);
            documentProperties.LastEditedApplicationVersion = _applicationInfo.Version;
            documentProperties.LastEditedLicenseKey = ServiceLocator.Resolve<ILicenseService>().CurrentLicense.GetAsString(false);
        }

        #region gibt ObjectRepository-Schlüssel zurück

        /// <summary>
        /// Gibt den ObjectRepository-Schlüssel zurück.
        /// </summary>
        /// <value></value>
        public IObjectRepository ObjectRepository { get; set; }

        /// <summary>
        /// Gibt die DocumentProperties zurück.
        /// </summary>
        /// <value></value>
        public virtual DocumentProperties DocumentProperties
        {
            get { return ObjectRepository.GetObject<DocumentProperties>("", true); }
        }

        #endregion

        /// <summary>
        /// Speichert das Dokument unter den aktuellen Dateiname.
        /// </summary>
        public virtual void Save()
        {
            // A closed document whose file exists is never written. A closed document without a
            // file is saved, which creates it.
            if (!IsOpen && File.Exists(GetFileNameWithPath()))
            {
                return;
            }
            SaveUsingExportFilter(() => DocumentTypeProvider.SaveDocument(this, GetFileNameWithPath()));
        }

        /// <summary>
        /// Mit OnSave wird noch vor dem Speichern der DocumentBase signalisiert, dass die Datei gespeichert
        /// werden soll. Können spezielle Änderungen vorgenommen werden...
        /// </summary>
        private void OnSaving()
        {
            if(Saving != null)
            {
                Saving(this, new DocumentEventArgs { Document = this });
            }
        }

        #endregion

        #region Modified properties 

        /// <summary>
        /// Wird verwendet von der visuellen Anzeige.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return _IsChecked;
            }
            set
            {
                if(_IsChecked != value)
                {
                    _IsChecked = value;
                    OnPropertyChanged("IsChecked");
                }
            }
        }

        /// <summary>
        /// Dokument befindet sich zurzeit nicht im Arbeitszustand.
        /// </summary>
        /// <value>The Modified.</value>
        public virtual bool Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                if(_Modified != value)
                {
                    _Modified = value;

                    // Without a WPF application, only the field changes: neither ModifiedChanged
                    // nor Project.OnDocumentModified is raised.
                    if (Application.Current != null)
                    {

                        // Raised inline on the UI thread. From other threads it is queued, so
                        // handlers always run on the UI dispatcher.
                        if (Dispatcher.CurrentDispatcher == Application.Current.Dispatcher)
                        {
                            OnModifiedChanged();
                        }
                        else
                        {
                            Application.Current.Dispatcher.BeginInvoke(new Action(OnModifiedChanged));
                        }
                        if (Project != null)
                            Project.OnDocumentModified(this);
                    }
                }
            }
        }

        /// <summary>
        /// Markiert das Dokument als neues Dokument des Projekts.
        /// </summary>
        /// <value>The new.</value>
		public bool IsNew { get; set; }

        #endregion

        #region Unity Container

        private IUnityContainer _unityContainer;

        /// <summary>
        /// Gets the unity container.
        /// </summary>
        /// <value>The unity container.</value>
        public IUnityContainer UnityContainer
        {
            get
            {
                return _unityContainer;
            }
            private set {
                _unityContainer = value;

                // Runs on every assignment, so each new container, including the one made after
                // close, gets this document and new per-document singletons.
                _unityContainer.RegisterInstance<IDocument>(this);

                _unityContainer.RegisterType<IMessageCollection, DocumentMessageCollection>(new ContainerControlledLifetimeManager());
                // One ProjectDataStore instance serves both interfaces, so readers and persistence
                // share the same data.
                var projectDataStore = new ProjectDataStore.ProjectDataStore();
                _unityContainer.RegisterInstance<IProjectDataStore>(projectDataStore);
                _unityContainer.RegisterInstance<IProjectDataStorePersistence>(projectDataStore);
                
                // One composition instance is registered under both interfaces for the same
                // reason.
                var quickFixFactoryComposition = new QuickFixFactoryComposition();
                _unityContainer.RegisterInstance<IQuickFixComposition>(quickFixFactoryComposition);
                _unityContainer.RegisterInstance<IQuickFixFactory>(quickFixFactoryComposition);
            }
        }

        #endregion

        /// <summary>
        /// Creates the lock file.
        /// </summary>
        protected virtual void CreateLockFile()
        {
            _LockFile = new LockFile(FileName);
        }

        /// <summary>
        /// Deletes the lock file.
        /// </summary>
        protected virtual void DeleteLockFile()
        {
            if (_LockFile != null)
            {
                _LockFile.DeleteLockFile();
            }
        }

        /// <summary>
        /// Deletes the related files.
        /// </summary>
        private void DeleteRelatedFiles()
        {
            foreach (string file in GetRelatedDocuments())
            {
                File.Delete(file);
            }
        }

        [NonSerialized]
        private bool _copyCancelled;

        /// <summary>
        /// Kopiert das Dokument in den angegebenen Ordner und löscht es am alten Ort.
        /// </summary>
        public virtual void MoveTo(DocumentFolder folder)
        {
            // The copy must succeed before the source is deleted. If the user cancels the copy
            // prompt, the original is kept.
            _copyCancelled = false;
            CopyTo(folder);
            if (_copyCancelled)
            {
                return;
            }
            Delete();
        }

        /// <summary>
        /// Raises AddedToProject
        /// in order to indicte that the Document has been added to a project.
        /// </summary>
        public virtual void OnAddedToProject()
        {
            if (AddedToProject != null)
            {
                AddedToProject(this, new DocumentEventArgs { Document = this });
            }
        }


        /// <summary>
        /// Rinvokes closes event in order to initiate closing process of the document.
        /// </summary>
        /// <returns>Indicates whether the Document should be closed or not.</returns>
        public virtual bool OnClosing()
        {
            var eventArgs = new CancelEventArgs(false);
            if (Closing != null)
            {
                Closing(this, eventArgs);
            }
            // Inverted against OnDeleting: true means the document may close.
            return !eventArgs.Cancel;
        }

        /// <summary>
        /// Öffnet das Dokument um es in einer Editor-Komponent anzeigen und editieren zu können.
        /// </summary>
        public virtual void Open()
        {
            if (!File.Exists(FileName))
            {
                throw new InvalidUserOperationException(string.Format(Talrovel.Studio.Engine.Properties.Resources.Error_CannotOpenNonExistingDocument, FileNameWithoutPath, FileName));
            }
            using (_statusBar.CreateMessage(string.Format(Properties.Resources.Status_LoadingDocumentFile, FileNameWithoutPath), true))
            {
                // The lock is taken before loading, and the catch block releases it if any step
                // below fails.
                CreateLockFile();

                try
                {
                    // load the document
                    DocumentTypeProvider.LoadDocument(this, FileName);
                    OnDocumentTypeProviderLoadedDocument();

                    // IsOpen is set before the events are published so that their handlers see an
                    // open document.
                    IsOpen = true;

                    UnityContainer.RegisterInstance<IDocumentEventAggregator>(new DocumentEventAggregator(this));
                    var globalEventAggregator = ServiceLocator.Resolve<IGlobalEventAggregator>();
                    // The opening event is published before the container becomes the global
                    // ServiceLocator container. The opened event is published after.
                    globalEventAggregator.Publish(new DocumentOpeningEvent(this, UnityContainer, FileExtension));

                    // set container to show services for this document
                    ActivateDocumentUnityContainer();

                    // publish events
                    Project._projectServices.OnDocumentOpened(this);

                    // The opened event carries the extension in lower case, while the opening
                    // event uses it as stored.
                    globalEventAggregator.Publish(new DocumentOpenedEvent(this, UnityContainer, FileExtension.ToLower()));

                    Modified = false;
                }
                catch (Exception)
                {
                    DeleteLockFile();
                    throw;
                }
            }
        }

        protected virtual void ActivateDocumentUnityContainer()
        {
            // Replaces the container that ServiceLocator resolves from with this document's
            // container.
            ServiceLocator.SetUnityContainer(UnityContainer);
        }

        protected virtual void OnDocumentTypeProviderLoadedDocument()
        { }

        /// <summary>
        /// Visitor Pattern.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public virtual void ReceiveVisitor(IVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Benennt das Dokument um.
        /// </summary>
        /// <param name="newName">Der neue Dateiname ohne Dateipfad.</param>
        public virtual void Rename(string newName)
        {
            if (IsOpen)
            {
                throw new InvalidUserOperationException(Studio.Engine.Properties.Resources.DocumentBase_Rename_Die_Datei_kann_nicht_umbenannt_werden_da_sie_geöffnet_ist_);
            }

            if (string.IsNullOrEmpty(newName))
            {
                throw new ArgumentException("newName");
            }

            // Recovery files are keyed by the old FileName, so they must be removed before the
            // name changes.
            DeleteRecoveryFiles();
            if (File.Exists(FileName))
            {
                // The file is moved within the same directory. File.Move throws if the target
                // already exists.
                File.Move(FileName, Path.Combine(GetPath(), newName));
            }

            _FilenameWithoutPath = newName;

            // The project is saved so that it records the new name.
            Project.Save();
            DeleteLockFile();

            OnModifiedChanged();
            OnPropertyChanged(string.Empty);
        }

        #region IEditableDocument Members

        /// <summary>
        /// Liefert den Editor für das Dokument.
        /// Muss überschrieben werden für Dokumente, welche editiert werden dürfen (zum Beispiel Berechnungsdokumente).
        /// </summary>
        /// <value>The editor.</value>
        public IDocumentEditor Editor { get; protected set; }

        #endregion

        /// <summary>
        /// Aktualisiert das Bild des Dokuments.
        /// </summary>
        private void UpdateDocumentImage()
        {
            ImportFilter filter = GetCurrentImportFilter();
            if (filter != null)
            {
                // The import filter's image, matched by this file's extension, wins over the
                // provider image.
                Image = filter.Image;
            }
            if (Image == null)
            {
                // The fallback is used only when no image is set yet. The missing-document image
                // is used when there is no provider.
                Image = DocumentTypeProvider != null ? DocumentTypeProvider.Image : GetMissingDocumentImage();
            }
        }

        public DocumentTypeProvider DocumentTypeProvider { get; set; }
    }
}
