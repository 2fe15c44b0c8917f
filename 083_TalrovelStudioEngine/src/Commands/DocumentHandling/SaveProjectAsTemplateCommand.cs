/*
 * Stores the open project as a zip template in a "Projektvorlagen" folder under the public
 * documents folder. GetUserInput keeps asking for a template name, proposing an incremented file
 * name, and accepts one only when no zip of that name exists. ExecuteNonInteractive then creates
 * the folder if needed and zips all project files and folders, including the .dpj file, handing
 * ZipFile the project path. _templateFileName carries the bare name from input to execution, where
 * it is replaced by the full path.
 */
using System.IO;
using Talrovel.Common.IO;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Services.Persistence;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("SaveProjectAsTemplate", typeof (Project), CommandAdapterType = typeof(ProjectIsOpenAdapter))]
    public class SaveProjectAsTemplateCommand : StudioCommand
    {
        #region public Interface

        public SaveProjectAsTemplateCommand(IProjectServices projectServices, IApplicationFolders applicationFolders, IInputBoxDialog inputBox, IMessageBox messageBox)
        {
            _inputBox = inputBox;
            _messageBox = messageBox;
            _projectServices = projectServices;
            ID = "06";
            _directory = Path.Combine(applicationFolders.PublicDocuments, "Projektvorlagen");
        }

        public override bool GetUserInput()
        {
            var fileName = _projectServices.ActiveProject.FileName;
            // The first suggestion comes from the project's file name. After a rejected name, the
            // next suggestion is derived from the full path that was just rejected.
            do
            {
                _templateFileName = _inputBox.GetString("Vorlagenname eingeben",
                    null, FileIOHelper.IncrementFileName(fileName, _directory, FileExtension), "Bitte geben Sie einen Namen für die Vorlage ein:");
                fileName = Path.Combine(_directory, _templateFileName + FileExtension);
                // A clash shows a warning and repeats the prompt, so the loop only ends on a name
                // for which no zip exists in the template folder.
                if (File.Exists(fileName))
                    _messageBox.Show(string.Format("Eine Vorlage mit dem Namen '{0}' existiert bereits.\nBitte ändern Sie den Vorlagennamen.", _templateFileName), null, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning);
            } while (File.Exists(fileName));
            // A null or empty name cancels the command.
            return !string.IsNullOrEmpty(_templateFileName);
        }

        public override void ExecuteNonInteractive()
        {
            var directory = _directory;
            // Creates the template folder on first use.
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
            _templateFileName = Path.Combine(directory, _templateFileName + FileExtension);
            if (string.IsNullOrEmpty(_templateFileName))
                return;
            var project = _projectServices.ActiveProject;
            var prjPath = _projectServices.ActiveProject.ProjectPath;
            var zipFile = new ZipFile(_templateFileName, prjPath);
            var filesToSave = project.GetAllProjectFilesAndFoldersIncludeDpjFile();
            zipFile.CreateZipFile(filesToSave, false);
        }

        /// <summary>
        /// Holds the bare name after GetUserInput and the full zip path after
        /// ExecuteNonInteractive.
        /// </summary>
        private string _templateFileName;

        #endregion

        #region private Implementation

        private const string FileExtension = ".zip";

        private readonly string _directory;
        private readonly IProjectServices _projectServices;
        private readonly IInputBoxDialog _inputBox;
        private readonly IMessageBox _messageBox;
        #endregion
    }
}
