/*
 * Restores a zipped project in two phases. GetUserInput asks for a zip file and a target folder,
 * then checks that the archive's top-level project folder does not already exist there. Only after
 * that does ExecuteNonInteractive extract the archive and open the .dpj project file found inside
 * it. _zipFileName and _targetDirectory carry the dialog choices into execution, so GetUserInput
 * has to run first. Problems the user can act on, such as a damaged archive or a missing project
 * file, are reported as InvalidUserOperationException.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Talrovel.Common.Exceptions;
using Talrovel.Common.IO;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Commands.DocumentHandling.Hidden;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Services.Persistence;
using Talrovel.Studio.Services;
using ICSharpCode.SharpZipLib.Zip;
using ZipFile = Talrovel.Studio.Engine.Services.Persistence.ZipFile;
using Message = System.Windows.Forms.Message;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;
using Microsoft.Win32;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("RestoreProjectFromZip")]
    public class RestoreProjectFromZipCommand:StudioCommand
    {
        private const string CorruptZipArchiveMessage = "Das zip-Archiv ist beschädigt oder keine gültige zip-Datei.";
        private const string SelectProjectFolderMessage = "Wählen Sie den Ordner in dem Sie das Projekt wiederherstellen möchten.";
        private const string SelectedFolderNameExistsMessage = "Das ausgewählte Verzeichnis enthält bereits einen Ordner mit Namen ";
        private const string InvalidProjectArchiveMessage = "Bei dem von Ihnen angegebenen Archiv handelt es sich um kein gültiges Projektarchiv.";
        private const string SelectNewArchiveMessage = "Bitte wählen Sie ein anderes Archiv.";
        private const string ProjectFileIsMissing = "Das ausgewählte zip-Archiv enthält keine Projektdatei (.dpj).";

        private readonly IProjectServices _projectServices;
        private string _targetDirectory;
        private string _zipFileName;

        public RestoreProjectFromZipCommand(IProjectServices projectServices, IApplicationFolders applicationFolders)
        {
            _projectServices = projectServices;
            // Starts as the application's project directory, is the initial path of the folder
            // dialog, and is replaced by the folder the user picks.
            _targetDirectory = applicationFolders.ProjectDirectory;
            PreventsProjectClosing = false;
        }

        public override void ExecuteNonInteractive()
        {
            var zipFile = new ZipFile(_zipFileName);
            try
            {
                // Wrapped so that a damaged archive produces a user-facing message carrying the
                // library's reason instead of a raw ZipException.
                zipFile.ExtractFromZip(_targetDirectory);
            }
            catch (ZipException ex)
            {
                throw new InvalidUserOperationException(string.Format(CorruptZipArchiveMessage + "\n(Fehlerursache: {0})", ex.Message));
            }
            // The .dpj entry path is relative to the archive root. For example, "Demo/Demo.dpj"
            // extracted into the "Projects" folder becomes Projects\Demo\Demo.dpj.
            var projectArchivePath = Path.Combine(_targetDirectory, GetProjectFileName());
            _projectServices.OpenProject(projectArchivePath);
        }

        public override bool GetUserInput()
        {
            // Cancelling either dialog aborts the command by returning false.
            if (!SetFileName()) return false;
            if (!SetTargetDirectory()) return false;

            // Checked before anything is extracted. For example, an entry "Demo/Demo.dpj" gives
            // the folder "Demo", and if the target already holds a "Demo" folder the user gets an
            // error.
            var folderName = GetProjectFolder();
            if (Directory.Exists(Path.Combine(_targetDirectory, folderName)))
                throw new InvalidUserOperationException(SelectedFolderNameExistsMessage + folderName);

            return true;
        }

        /// <summary>
        /// Returns the first .dpj entry name with the zip's forward slashes turned into the
        /// platform separator, so that it can be combined with the target directory.
        /// </summary>
        private string GetProjectFileName()
        {
            var fileName = TryFindProjectFileZipEntryName();
            if (string.IsNullOrEmpty(fileName)) 
                throw new InvalidUserOperationException(InvalidProjectArchiveMessage + "\n'" + _zipFileName + "'");
            return fileName.Replace('/', Path.DirectorySeparatorChar);
        }
        
        /// <summary>
        /// Reads entries in archive order up to the first name ending in ".dpj" and returns the
        /// text before that name's first '/'. For "A/B/x.dpj" the result is "A". A .dpj at the
        /// archive root is rejected, and running out of entries means the archive has no project
        /// file.
        /// </summary>
        private string GetProjectFolder()
        {
            string folderName;
            // Entry names are decoded with the encoding ZipFile determines for this archive.
            var codec = ZipFile.GetZipFileEncoding(_zipFileName);
            using (var zip = new ZipInputStream(File.OpenRead(_zipFileName),StringCodec.FromEncoding(codec)))
            {
                ZipEntry entry;
                int index;
                try
                {
                    while (true)
                    {
                        entry = zip.GetNextEntry();
                        if (entry == null)
                            throw new InvalidUserOperationException(ProjectFileIsMissing + "\n'" + _zipFileName + "'");

                        index = entry.Name.IndexOf('/');
                        if (!entry.Name.EndsWith(".dpj"))
                            continue;
                        if (index == -1)
                            throw new InvalidUserOperationException(InvalidProjectArchiveMessage + SelectNewArchiveMessage);
                        break;
                    }
                }
                catch (ZipException ex)
                {
                    throw new InvalidUserOperationException(string.Format(CorruptZipArchiveMessage + "\n(Fehlerursache: {0})", ex.Message));
                }
                catch (NullReferenceException ex)
                {
                    throw new InvalidUserOperationException(string.Format(CorruptZipArchiveMessage + "\n(Fehlerursache: {0})", ex.Message));
                }
                // Only reached through the break, so entry and index belong to the .dpj entry.
                folderName = entry.Name.Substring(0, index);
            }
            return folderName;
        }
        
        /// <summary>
        /// ShowDialog returns a nullable bool, so only an explicit true keeps the chosen file;
        /// closing or cancelling returns false.
        /// </summary>
        private bool SetFileName()
        {
            var fDialog = new Microsoft.Win32.OpenFileDialog
                              {
                                  Filter = "zip-Datei|*.zip"
                              };

            if (fDialog.ShowDialog() != true)
                return false;
            _zipFileName = fDialog.FileName;

            return true;
        }

        /// <summary>
        /// The choice replaces _targetDirectory only when the dialog ends with OK. The dialog is
        /// disposed when the using block ends.
        /// </summary>
        private bool SetTargetDirectory()
        {
            using (var fDialog = new FolderBrowserDialog
            {
                Description = SelectProjectFolderMessage,
                SelectedPath = _targetDirectory
            })
            {
                if (fDialog.ShowDialog() != DialogResult.OK)
                    return false;

                _targetDirectory = fDialog.SelectedPath;
            }
            return true;
        }

        /// <summary>
        /// Returns the name of the first entry ending in ".dpj". It never returns otherwise,
        /// because a read error and the lack of such an entry both throw.
        /// </summary>
        private string TryFindProjectFileZipEntryName()
        {
            var codec = ZipFile.GetZipFileEncoding(_zipFileName);
            using (var zip = new ZipInputStream(File.OpenRead(_zipFileName), StringCodec.FromEncoding(codec)))
            {
                try
                {
                    ZipEntry entry;
                    while ((entry = zip.GetNextEntry()) != null)
                    {
                        var entryName = entry.Name;

                        if (entryName.EndsWith(".dpj"))
                            return entryName;
                    }
                }
                catch (ZipException)
                {
                    throw new InvalidUserOperationException(InvalidProjectArchiveMessage);
                }
                // Reached only when all entries were read without finding a .dpj name.
                throw new InvalidUserOperationException(ProjectFileIsMissing + "\n'" + _zipFileName + "'");
            }
        }
    }
}
