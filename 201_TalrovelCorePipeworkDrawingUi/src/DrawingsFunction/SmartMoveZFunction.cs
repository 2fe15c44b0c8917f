/*
 * Moves the selected pipe segments and RohrnetzEntity objects to the height of a level the user
 * chooses in a dialog. The selection is split into the two entity types, and SmartMoveZService
 * reports which levels occur in it, so the dialog can show them. After OK, the service moves both
 * groups to the chosen level's height, and that level is stored in SmartMoveZOptions so the next
 * dialog starts with it. Any exception ends the function as Error.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Ui.Dialogs;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Services;
using Talrovel.Common.Services.Contracts.Persistence;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
	public class SmartMoveZFunction : DrawingFunction
	{
		private readonly Levels _levels;
		private readonly IUserDataRepository _userDataRepository;

		public SmartMoveZFunction(ICadEditor cadEditor, Levels levels, IUserDataRepository userDataRepository) : base(cadEditor)
		{
			_levels = levels;
			_userDataRepository = userDataRepository;
		}

		public override DrawingFunctionReturnValue ExecuteInternal()
		{
            try
			{
				var selectedObjects = CadEditor.UserActions.StartMultipleSelection("Objekte wählen");

				var entityRepository = Drawing.GetEntityRepository();

				var selectedEntities = entityRepository.GetEntities(selectedObjects.Select(h => h.ToString())).ToArray();
				var gasEntities = selectedEntities.OfType<EntityModel.Pipework.Entities.RohrnetzEntity>().ToArray();
				var pipeLineEntities = selectedEntities.OfType<EntityModel.Pipework.Entities.RohrsegmentEntity>().ToArray();

				var service = new SmartMoveZService(Drawing, Talrovel.Core.BauteilLibrary.Repositories.ComponentRepository.DefaultInstance, null);
				var levelsInSelection =
					service.GetLevelsInSelection(
						_levels.LevelsList, pipeLineEntities, gasEntities);

				var options = _userDataRepository.LoadObject<EntityModel.Pipework.BauteilAnbindung.SmartMoveZOptions>();

				// The level saved by the previous run is passed in as the dialog's initial choice.
				var dialog = new LevelsSelectionDialog(_levels, options.Level, levelsInSelection);

				if (!dialog.ShowDialog().GetValueOrDefault())
				{
					return DrawingFunctionReturnValue.Cancel;
				}

				// The options are saved only after MoveTo returns, so an exception during the move
				// leaves the stored level unchanged.
				service.MoveTo(pipeLineEntities, gasEntities, dialog.ViewModel.SelectedLevel.Level.Height);
				options.Level = dialog.ViewModel.SelectedLevel.Level;

				_userDataRepository.SaveObject(options);
			}
			catch
			{
				// Every exception, including one from selection or loading, is swallowed and
				// reported only as Error.
				return DrawingFunctionReturnValue.Error;
			}

			return DrawingFunctionReturnValue.Success;
		}
	}

}
