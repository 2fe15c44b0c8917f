/*
 * Lets the user edit the floor-section schema options in a dialog and then places a symbol built
 * from them interactively. The stored options are loaded and initialised if they have no floors
 * yet, wrapped in MainFloorViewModel, and read back from it after OK. The edited options are saved
 * and also assigned to the symbol's DataEntity before the symbol is placed. Cancelling the dialog
 * leaves the stored options unchanged.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
	public class StartLevelgeneratorFunction : DrawingFunction
	{
		private readonly IUserDataRepository _userDataRepository;

		public StartLevelgeneratorFunction(ICadEditor cadEditor, IUserDataRepository userDataRepository) : base(cadEditor)
		{
			_userDataRepository = userDataRepository;
		}

		public override DrawingFunctionReturnValue ExecuteInternal()
		{
			var etagenSchnittSchemaOptionen = _userDataRepository.LoadObject<EtagenSchnittSchemaOptionen>();
			// Null floors mean the options have no floor data yet, so they are filled with initial
			// values before the view model reads them.
			if (etagenSchnittSchemaOptionen.EtagenSchnittFloors == null)
			{
				etagenSchnittSchemaOptionen.InitValues();
			}

			var mainFloorViewModel = new MainFloorViewModel(etagenSchnittSchemaOptionen);
			var dialog = new EtagenGeneratorDialog(new EtagenGeneratorViewModel(mainFloorViewModel));
			// ShowDialog returns a nullable bool, so both false and null count as Cancel.
			if (dialog.ShowDialog() != true) return DrawingFunctionReturnValue.Cancel;

			etagenSchnittSchemaOptionen = mainFloorViewModel.GetModifiedEtagenSchnittSchemaOptionen();
			// Saved before placement, so the edited options are kept even if placing the symbol is
			// then aborted; the function returns Success in either case.
			_userDataRepository.SaveObject(etagenSchnittSchemaOptionen);

			var etagenSchnittSchemaSymbol = new EtagenSchnittSchemaSymbol(CadEditor, etagenSchnittSchemaOptionen);
			etagenSchnittSchemaSymbol.DataEntity.EtagenSchnittSchemaOptionen = etagenSchnittSchemaOptionen;
			etagenSchnittSchemaSymbol.AddToDrawingInteractive(CadEditor);

			return DrawingFunctionReturnValue.Success;
		}
	}

}
