/*
 * Exports a closed drawing through a dialog and remembers the chosen mapping table between runs.
 * CanExecute takes the target document from CommandTarget unless one is already set, and
 * OnStartingCommand needs that document to fill the view model and to restore the last mapping
 * name from user data. GetUserInput rejects documents that are open in the application and then
 * shows the dialog. ExecuteNonInteractive starts the progress report and saves the selected
 * mapping name for the next run.
 */
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("ExportDrawing", new []{typeof(DwgDocument)})]
    class ExportDrawingCommand : StudioCommand
    {
        private readonly DrawingExporterViewModel _viewModel;
        private readonly IUserDataRepository _userDataRepository;
        private readonly IDialogViewer<DrawingExporterViewModel> _drawingExporterViewer;
        private readonly IExceptionalProgressIndicator _progressIndicator;

        public DocumentBase DocumentToExport { get; set; }

        public ExportDrawingCommand(DrawingExporterViewModel viewModel, 
            IExceptionalProgressIndicator progressIndicator, 
            IUserDataRepository userDataRepository, 
            IDialogViewer<DrawingExporterViewModel> drawingExporterViewer)
        {
            _userDataRepository = userDataRepository;
            _drawingExporterViewer = drawingExporterViewer;
            _viewModel = viewModel;
            _progressIndicator = progressIndicator;
            ShowProgressIndicator = true;
            // The command runs asynchronously and with a progress indicator.
            IsExecutedAsync = true;
        }

        public override void ExecuteNonInteractive()
        {
            // The message names both the source file and the export file chosen in the dialog.
            _progressIndicator.StartWork($"Exportiere Zeichnung '{DocumentToExport.FileNameWithoutPath}' nach '{_viewModel.ExportFileName}'");

            var exportDrawingOptions = new ExportDrawingOptions
            {
                LastMappingName = _viewModel.ActiveMappingTable.MappingName
            };

            _userDataRepository.SaveObject(exportDrawingOptions);
        }

        public override bool GetUserInput()
        {
            if (DocumentToExport.IsOpen)
            {
                // The exception carries false as its second argument, as in the other commands
                // here.
                throw new InvalidUserOperationException($"Eine in Studio geöffnete Zeichnung kann nicht exportiert werden, bitte schließen Sie die Zeichnung: '{DocumentToExport.FileNameWithoutPath}' und versuchen es erneut", false);
            }

            return _drawingExporterViewer.ShowDialog(_viewModel);
        }

        public override void OnStartingCommand()
        {
            base.OnStartingCommand();
            _viewModel.OriginDwgFileName = DocumentToExport.FileName;
            _viewModel.SetDefaultExternalFileVersion();

            var exportDrawingOptions = _userDataRepository.LoadObject<ExportDrawingOptions>();

            // With no stored name the first table is used; if a stored name matches no table,
            // ActiveMappingTable becomes null.
            _viewModel.ActiveMappingTable = string.IsNullOrEmpty(exportDrawingOptions.LastMappingName) ? _viewModel.MappingTablesCollection[0]
                : _viewModel.MappingTablesCollection.FirstOrDefault(name => name.MappingName == exportDrawingOptions.LastMappingName);

        }

        public override bool CanExecute(object parameter)
        {
            DocumentToExport = DocumentToExport ?? CommandTarget as DocumentBase;
            return DocumentToExport != null;
        }
    }
}
