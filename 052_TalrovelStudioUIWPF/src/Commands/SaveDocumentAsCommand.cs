/*
 * Saves the active document under a new name or in another folder. GetUserInput captures the
 * active document and the view model of the save-as dialog. ExecuteNonInteractive then saves the
 * document with the chosen folder, file name and export filter, and copies its related documents
 * alongside. The two fields carry this state from GetUserInput to ExecuteNonInteractive, so the
 * latter relies on the former having returned true.
 */
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.Services;
using Talrovel.Studio.Engine.DocumentModel.Persistence;

using Talrovel.Studio.UI.WPF.Commands.Hidden;
using Talrovel.Studio.UI.WPF.Views.Dialogs;

namespace Talrovel.Studio.UI.WPF.Commands
{
    /// <summary>
    /// Stellt einen Dialog zur Verfügung, mit dem der Anwender ein Dokument an einen anderen Ort
    /// oder unter einem anderen Namen abspeichern kann.
    /// </summary>
    [CommandRegistration( "SaveDocumentAs", CommandAdapterType = typeof( DocumentIsOpenAdapter ) )]
    public class SaveDocumentAsCommand : ShowDialogCommand<SaveDocumentAsDialog>
    {
        SaveDocumentAsViewModel _viewModel;

        DocumentBase _activeDocument;
        readonly IProjectServices _projectServices;

        public SaveDocumentAsCommand(IProjectServices projectServices)
        {
            _projectServices = projectServices;
        }

        public override bool GetUserInput()
        {
            // Dokument, das gespeichert werden soll
            _activeDocument = _projectServices.ActiveProject.ActiveDocument as DocumentBase;
            // An active document that is missing or not a DocumentBase ends the command before any
            // dialog opens.
            if (_activeDocument == null)
                return false;

            // Ziel-Pfad
            var dialog = CreateDialog();
            _viewModel = dialog.ViewModel;
            return (dialog.ShowDialog() == true);
        }

        public override void ExecuteNonInteractive()
        {
            _activeDocument.SaveAs( _viewModel.NewFolder, _viewModel.NewFullQualifiedFileName, _viewModel.SelectedExportFilter );
            // Related documents are copied after SaveAs, using the new folder's path and the new
            // base name with extension.
            _activeDocument.CopyRelatedDocuments( _viewModel.NewFolder.FileName, _viewModel.NewDocumentBaseNameWithExtension, includeDataAccobanyingDocuments: true );
        }

        public override bool CanExecute( object parameter )
        {
            // Only checks that a project is open; whether a usable document is active is left to
            // GetUserInput.
            return _projectServices.ActiveProject != null;
        }
    }
}
