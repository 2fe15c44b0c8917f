/*
 * Creates a new document in two steps. GetUserInput builds a CreateDocumentDialog, presets its
 * parent folder and document type, and keeps the dialog's view model. ExecuteNonInteractive then
 * reads the folder, file name and type from that view model. The calls must run in that order,
 * because ExecuteNonInteractive dereferences the stored view model.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.UI.WPF.Commands.Hidden;
using Talrovel.Studio.UI.WPF.Views.Dialogs;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration("CreateDocument", new[] { typeof(Project), typeof(DocumentFolder) }, CommandAdapterType = typeof(ProjectIsOpenAdapter))]
    public class CreateDocumentCommand : ShowDialogCommand<CreateDocumentDialog>
    {
        private CreateDocumentViewModel _viewModel;

        public DocumentTypeProvider PreselectedDocumentTypeProvider { get; set; }

        public CreateDocumentCommand()
        {
            ID = "01";
        }

        public override bool CanExecute(object parameter)
        {
            // Enabled only while the command interpreter has no active command, so a create cannot
            // start while another command is running.
            return null == CommandInterpreter.ActiveCommand;
        }

        public override bool GetUserInput()
        {
            CreateDocumentDialog dialog = CreateDialog();
            _viewModel = dialog.ViewModel;
            // A folder target is used as the parent directly and a project target maps to its
            // project folder; any other target leaves the dialog's default parent.
            if (CommandTarget is DocumentFolder commandTargetFolder)
            {
                dialog.ViewModel.ParentFolder = commandTargetFolder;
            }
            else if (CommandTarget is Project project)
            {
                dialog.ViewModel.ParentFolder = project.ProjectFolder;
            }

            if (null != PreselectedDocumentTypeProvider)
            {
                _viewModel.SelectedDocumentTypeProvider = PreselectedDocumentTypeProvider;
            }

            // A null dialog result counts as a cancel.
            return dialog.ShowDialog() ?? false;
        }

        public override void ExecuteNonInteractive()
        {
            IDocument newDocument = _viewModel.ParentFolder.Documents.AddNew(_viewModel.NewFileName, _viewModel.SelectedDocumentTypeProvider);
            newDocument.IsNew = true;
            newDocument.Edit();
        }
    }
}
