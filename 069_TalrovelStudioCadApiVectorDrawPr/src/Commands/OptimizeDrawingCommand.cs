/*
 * Optimizes a VectorDraw drawing using a preset the user picks. GetUserInput checks the document
 * type, shows the performance-tools dialog prefilled with stored user options and, on
 * confirmation, loads the chosen preset and saves the options back. ExecuteNonInteractive relies
 * on both fields set there and passes them to the optimization service. While the dialog is open,
 * the view model can raise an event that opens a preset editor for the selected configuration.
 */
using System;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views.Dialogs;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.UI.WPF.ViewModels;
using Talrovel.Studio.UI.WPF.Views.Dialogs;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands {

	[CommandRegistration("OptimiseDrawing")]
	internal class OptimizeDrawingCommand : CadApiCommand {

		private readonly IPresetsRepository<ZeichnungsOptimierungsPreset> _optionenRepository;
		private readonly Func<PresetsRepositoryEditorDialog<ZeichnungsOptimierungsPreset>> _optionenEditorDialogFactory;
		private readonly CadPerformanceToolsDialog _cadPerformanceToolsDialog;
		private readonly IUserDataRepository _userRepository;
		private readonly IZeichnungsOptimierungsService _zeichnungsOptimierungsService;

		private VectorDrawDocument _vectorDrawDocument;
		private ZeichnungsOptimierungsPreset _optionenPreset;

		public OptimizeDrawingCommand(IZeichnungsOptimierungsService zeichnungsOptimierungsService, IPresetsRepository<ZeichnungsOptimierungsPreset> optionenRepository, Func<PresetsRepositoryEditorDialog<ZeichnungsOptimierungsPreset>> optionenEditorDialogFactory, CadPerformanceToolsDialog cadPerformanceToolsDialog, IUserDataRepository userRepository) {
			_zeichnungsOptimierungsService = zeichnungsOptimierungsService;
			_optionenRepository = optionenRepository;
			_optionenEditorDialogFactory = optionenEditorDialogFactory;
			_cadPerformanceToolsDialog = cadPerformanceToolsDialog;
			_userRepository = userRepository;
			// The command is flagged to run asynchronously with a progress indicator.
			IsExecutedAsync = true;
			ShowProgressIndicator = true;
		}

		public override void ExecuteNonInteractive() {
			_zeichnungsOptimierungsService.OptimiereZeichnung(_vectorDrawDocument, _optionenPreset);
		}

		public override bool GetUserInput() {
			_vectorDrawDocument = CadDocument as VectorDrawDocument;
			if(_vectorDrawDocument == null) {
				// A non-VectorDraw document raises an exception instead of a plain false, so the
				// user gets the message text.
				throw new InvalidUserOperationException("Die Zeichnungsoptimierung kann nur innerhalb von PelneFen verwendet werden.");
			}
            // EditingKonfiguration runs whenever the dialog's view model raises this event,
            // letting the user edit the selected preset while the dialog stays open.
            _cadPerformanceToolsDialog.ViewModel.EditingKonfiguration += EditingKonfiguration;

			_cadPerformanceToolsDialog.ViewModel.CadPerformanceToolsOptionen = _userRepository.LoadObject<CadPerformanceToolsOptionen>();
			// ShowDialog returns bool?, so both false and null cancel the command before any
			// preset is loaded or any option is saved.
			if(_cadPerformanceToolsDialog.ShowDialog() != true) {
				return false;
			}

			// The preset is loaded from whichever configuration file is selected at the moment the
			// dialog closes.
			_optionenPreset = _optionenRepository.Load(_cadPerformanceToolsDialog.ViewModel.SelectedKonfigurationFilename);

            // The user's dialog options are persisted only after a confirmed dialog.
            _userRepository.SaveObject(_cadPerformanceToolsDialog.ViewModel.CadPerformanceToolsOptionen);

			return true;
		}

        /// <summary>
        /// Opens the preset editor at a fixed minimum size, headed with the selected
        /// configuration's name and pointed at its file.
        /// </summary>
        private void EditingKonfiguration(object sender, EventArgs e) {
            var optionenRepoEditorDialog = _optionenEditorDialogFactory();
            optionenRepoEditorDialog.MinWidth = 850;
            optionenRepoEditorDialog.MinHeight = 600;
            optionenRepoEditorDialog.ViewModel.Header = $"Konfiguration '{_cadPerformanceToolsDialog.ViewModel.SelectedKonfiguration.FilenameWithoutExtension}'";
            
            optionenRepoEditorDialog.ViewModel.Image = Ui.Wpf.Graphics.ImageHelper.CreateBitmapImageFromResource(System.Reflection.Assembly.GetExecutingAssembly(), "Images/CadPerformanceTool_48.png");
            // Pointing the editor's repository at the selected filename makes edits apply to that
            // preset file.
            optionenRepoEditorDialog.ViewModel.Repository.FileName = _cadPerformanceToolsDialog.ViewModel.SelectedKonfigurationFilename;

            var dialogResult = optionenRepoEditorDialog.ShowDialog();
            // Only an explicit false result reaches this branch; a null result does not.
            if(dialogResult == false) {
                Canceled = false;
            }
        }
	}
}
