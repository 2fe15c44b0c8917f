/*
 * Archives the open project into a zip file chosen by the user. GetUserInput runs three steps in
 * order and stops at the first that fails: saving modified documents, choosing which documents to
 * include, and asking for the zip path. ExecuteNonInteractive writes a copy of the project file to
 * the temp folder, then zips the chosen documents together with the project's config, XML,
 * material, related project and related files. It adds the temporary project file under a folder
 * named after the project and deletes that temp copy afterwards. ZipFileName is protected so that
 * a derived command can use the finished archive.
 */
using Talrovel.Common;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.CommandModel;

using Talrovel.Studio.Engine.DocumentModel.Persistence;
using Talrovel.Studio.Engine.DocumentModel;

using Talrovel.Studio.Engine.Services.Persistence;
using Talrovel.Studio.Engine.ViewModels;

using Talrovel.Studio.Services;
using Talrovel.Studio.UI.WPF.Commands.Hidden;
using Talrovel.Studio.UI.WPF.Views.Dialogs;
using Talrovel.Common.WPF.Dialogs;

using System;

using System.IO;
using System.Linq;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "ZipProject", PermittedNodeTypes = new[] { typeof( Project ) }, CommandAdapterType = typeof( ProjectIsOpenAdapter ) )]
    public class SaveProjectAsZipFileCommand : ShowDialogCommand<SelectableDocumentTreeDialog>
    {
        // Set by SetZipFileName during GetUserInput; after a successful dialog it always ends in
        // ".zip".
        protected string ZipFileName;
        readonly IApplicationFolders _applicationFolders;

        // Carries the selection dialog's view model from GetUserInput to ExecuteNonInteractive,
        // which reads the selected documents and the backup flag from it.
        SelectableDocumentTreeViewModel _docsToExportViewModel;
        readonly ITalrovelFileDialog _saveProjectFileDialog;
        readonly IProjectServices _projectServices;

        public SaveProjectAsZipFileCommand(IProjectServices projectServices, IApplicationFolders applicationFolders, ITalrovelFileDialog saveProjectFileDialog)
        {
            _projectServices = projectServices;
            _applicationFolders = applicationFolders;
            _saveProjectFileDialog = saveProjectFileDialog;

            ID = "03";
        }

        /// <summary>
        /// Frage den Benutzer nach dem Projekt-Dateinamen
        /// </summary>
        public override bool GetUserInput()
        {
            // Modified documents are saved first, so the files zipped later hold the saved content
            // of the ones the user ticked.
            bool success = SaveModifiedDocuments();
            if ( !success )
                return false;

            success = SelectDocumentsToExport();
            if ( !success )
                return false;

            return SetZipFileName();
        }

        /// <summary>
        /// Abfrage, welche Dokumente exportiert werden sollen.
        /// </summary>
        bool SelectDocumentsToExport()
        {
            // Dokumente, die gespeichert werden sollen
            var dialog = CreateDialog();
            _docsToExportViewModel = dialog.ViewModel;
            _docsToExportViewModel.HeaderText = "Projekt archivieren";
            // Collapses the No button of the shared tree dialog for this selection step.
            _docsToExportViewModel.NoButtonVisibility = System.Windows.Visibility.Collapsed;
            _docsToExportViewModel.SetProject( _projectServices.ActiveProject );
            // Any dialog result other than true, including null, cancels the whole command.
            var clickedOk = dialog.ShowDialog() == true;
            if ( !clickedOk )
                return false;

            return true;
        }

        /// <summary>
        /// - Speichere Projekt unter temporärem Namen
        /// - Archiviere ausgewählte Dokumente und das temporäre Projekt in Zip-Datei
        /// - Lösche das temporäre Projekt
        /// </summary>
        public override void ExecuteNonInteractive()
        {
            // Temporären Export vorbereiten
            var selectDocVM = _docsToExportViewModel;
            // The root node's document is cast to Project; its RootProjectItem is what gets
            // written into the temporary project file.
            var project = (Project)selectDocVM.RootNode.Document;
            var tempProject = new ProjectFile { FullFileName = Path.Combine(_applicationFolders.TempDirectory, _projectServices.ActiveProject.FileNameWithoutPath) };
            var exportFilter = new ProjectExportFilter();
            // The temp file is written before the try block; the finally below deletes it whether
            // zipping succeeds or throws.
            tempProject.WriteProjectFile( project.RootProjectItem, tempProject.FullFileName, exportFilter.FileVersion );

            try
            {
                // Datei-, App- und BAK-Verzeichnis zippen
                var appDir = Path.GetDirectoryName( _projectServices.ActiveProject.ProjectFolder.FileName );

                // Union drops duplicate paths, so a file reached through several sources is listed
                // once; the sequence stays lazy until CreateZipFile enumerates it.
                var docsToZip = _docsToExportViewModel.GetSelectedDocumentsAndRelated();
                docsToZip = docsToZip.Union( _projectServices.ActiveProject.GetConfigFiles() );
                
                docsToZip = docsToZip.Union( _projectServices.ActiveProject.GetXmlFileNames() );
                docsToZip = docsToZip.Union( _projectServices.ActiveProject.GetMaterialFiles() );
                docsToZip = docsToZip.Union( _projectServices.ActiveProject.GetRelatedProjectFiles() );
                docsToZip = docsToZip.Union( _projectServices.ActiveProject.GetRelatedDocuments() );

                // Backup filtering runs after all unions, so backup files are dropped whichever
                // source listed them.
                if ( !_docsToExportViewModel.SaveBackupFiles )
                    docsToZip = RemoveBackupFiles( docsToZip );

                // Combines project name and temp file name, e.g. 'Alpha' and 'Alpha.xyz' give
                // 'Alpha\Alpha.xyz', which AddToZip receives together with the temp file.
                var topDir = Path.Combine(_projectServices.ActiveProject.Name, new FileInfo(tempProject.FullFileName).Name);
                var zipFile = new ZipFile( ZipFileName, appDir );
                zipFile.CreateZipFile( docsToZip );
                zipFile.AddToZip( tempProject.FullFileName, topDir );
            }
            catch ( IOException ex )
            {
                throw new InvalidUserOperationException( string.Format( "Das Projekt konnte nicht gezippt werden.\nIst genug Speicherplatz frei und besitzen Sie ausreichende Berechtigungen?\nUrsache: {0}", ex.Message ), false );
            }
            finally
            {
                File.Delete( tempProject.FullFileName );
            }
        }

        static System.Collections.Generic.IEnumerable<string> RemoveBackupFiles( System.Collections.Generic.IEnumerable<string> docsToZip )
        {
            // The extension is lower-cased before the check, so 'plan.OLD' and 'a.~BAK' are
            // dropped, while 'a.bak' and files without an extension are kept.
            var extensions = new []{ ".~bak", ".old", ".vdml"};
            return docsToZip.Where( doc => !extensions.Contains(Path.GetExtension( doc ).ToLowerInvariant()));
        }

        bool SetZipFileName()
        {
            var project = _projectServices.ActiveProject;
            ZipFileName = GetZipFileName(project);
            // A cancelled file dialog gives null, which makes GetUserInput return false.
            if (ZipFileName == null)
            {
                return false;
            }
            return true;
        }

        bool SaveModifiedDocuments()
        {
            var modifiedDocuments = _projectServices.ActiveProject.GetAllDocumentsWhere( doc => doc.Modified );
            bool anyModified = modifiedDocuments.Any();
            // When no document is modified, no dialog appears and this step succeeds.
            if ( anyModified )
            {
                var dialog = CreateDialog();
                var docsToSaveViewModel = dialog.ViewModel;
                docsToSaveViewModel.HeaderText = "Dokumente speichern";
                // ModifiedDocumentFilter limits the tree to modified documents and to folders that
                // contain at least one.
                docsToSaveViewModel.SetProject( _projectServices.ActiveProject, doc => ModifiedDocumentFilter( doc ) );
                var clickedOk = dialog.ShowDialog() == true;
                if ( !clickedOk )
                    return false;

                // Dokumente, die gespeichert werden sollen (Inhalt und Name)
                var selectedDocs = docsToSaveViewModel.GetSelectedDocuments();
                // Only the documents the user ticked are saved; ToList runs the selection once
                // before saving.
                selectedDocs.ToList().ForEach( doc => doc.Save() );
            }

            return true;
        }

        /// <summary>
        /// Pfad + Name der neuen Zip-Datei ermitteln
        /// </summary>        
        protected string GetZipFileName( Project project )
        {
            // klassischen Dialog zeigen
            _saveProjectFileDialog.Title = "Projekt auslagern";
            _saveProjectFileDialog.Filter = "Alle Dateien (*.*)|*.*";
            _saveProjectFileDialog.DefaultExt = "zip";            
            // Suggests the project's base name plus the current local time, in the form 'Alpha
            // (yyyy_MM_dd_HHmmss).zip'.
            _saveProjectFileDialog.FileName = string.Format( "{0} ({1:yyyy_MM_dd_HHmmss}){2}", Path.GetFileNameWithoutExtension( project.FileName ), DateTime.Now, ".zip" );

            _saveProjectFileDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Desktop );

            var ok = _saveProjectFileDialog.ShowSaveFileDialog() == true;

            if ( ok )
            {
                var fileInfo = new FileInfo( _saveProjectFileDialog.FileName );

                // Extension includes the dot and is compared case-sensitively: 'a.zip' is kept,
                // while 'a' becomes 'a.zip' and 'a.ZIP' becomes 'a.ZIP.zip'.
                if ( fileInfo.Extension == "." + _saveProjectFileDialog.DefaultExt )
                    return _saveProjectFileDialog.FileName;
                else
                    return _saveProjectFileDialog.FileName + "." + _saveProjectFileDialog.DefaultExt;
            }

            return null;
        }

        /// <summary>
        /// Zeigt alle Ordner und nur die im Ordner enthaltenen geänderten Dokumente
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        bool ModifiedDocumentFilter( DocumentBase doc )
        {
            var folder = doc as DocumentFolder;
            // A folder passes only if GetAllDocuments(false) yields a modified document, so a
            // folder without modified documents is hidden.
            if ( folder != null )
                return folder.GetAllDocuments( false ).Where( item => item.Modified ).Any();

            return doc.Modified;
        }
    }
}
