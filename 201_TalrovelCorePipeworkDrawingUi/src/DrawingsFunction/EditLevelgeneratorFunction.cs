/*
 * Re-edits an existing floor-section schema block, which is found by its handle. First,
 * DachUndErdreichErzeugen is forced to true when a floor lacks the needed heights. The stored
 * options are then edited in the floor-generator dialog. After OK, the old block is erased and a
 * new symbol built from the modified options is added at the old block's position. Both the
 * original and the modified options are saved to the user data repository.
 */
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.EntityModel;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class EditLevelgeneratorFunction : DrawingFunction
    {
        private readonly string _etagenSchnittEntityHandle;
        private readonly IUserDataRepository _userDataRepository;

        public EditLevelgeneratorFunction(ICadEditor cadEditor, IUserDataRepository userDataRepository, string etagenSchnittEntityHandle) : base(cadEditor)
        {
            _userDataRepository = userDataRepository;
            _etagenSchnittEntityHandle = etagenSchnittEntityHandle;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // An unknown handle, or an entity of another type, yields null and ends the command
            // with Error.
            var entity = Drawing.GetEntityRepository().GetEntity<EtagenSchnittSchemaEntity>(_etagenSchnittEntityHandle);
            
            if (entity == null)
            {
                return DrawingFunctionReturnValue.Error;
            }

            var options = entity.EtagenSchnittSchemaOptionen;

            // Dach und Erdreich erzeugen, wenn Etagen ohne Höhenangaben vorhanden sind
            if (options.EtagenSchnittFloors.Any(f => !f.Deckenstärke.HasValue && !f.GeschossHöhe.HasValue)  || 
                options.EtagenSchnittFloors.Any(f => !f.Fußbodenaufbau.HasValue && !f.GeschossHöhe.HasValue))
            {
                // The flag is set when any floor lacks a storey height and also lacks either a
                // slab thickness or a floor build-up. For example, a floor with only
                // Fußbodenaufbau set, and no GeschossHöhe or Deckenstärke, triggers it.
                options.DachUndErdreichErzeugen = true;
            }

            var levelgeneratorViewModel = new MainFloorViewModel(options);
            var levelgeneratorDialog = new EtagenGeneratorDialog(new EtagenGeneratorViewModel(levelgeneratorViewModel));

            // Any dialog result other than true, including null, returns Cancel.
            if (levelgeneratorDialog.ShowDialog() != true)
            {
                return DrawingFunctionReturnValue.Cancel;
            }

            // Übernahme der Daten
            var newOptions = levelgeneratorViewModel.GetModifiedEtagenSchnittSchemaOptionen();
            // Saves the options object the dialog was opened with. This happens before the block
            // check below, so an Error return still leaves it saved.
            _userDataRepository.SaveObject(options);
            // If the entity's CAD object is not a block reference, Error is returned before
            // anything is erased.
            var cadBlock = entity.GetCadObject() as CadBlockReference;
            if (cadBlock == null)
            {
                return DrawingFunctionReturnValue.Error;
            }
            // The old insertion point is reused, so the replacement symbol sits exactly where the
            // erased block was.
            var position = cadBlock.Position;

            var symbol = new EtagenSchnittSchemaSymbol(CadEditor, newOptions);
            var symbolEntity = symbol.DataEntity;
            symbolEntity.EtagenSchnittSchemaOptionen = newOptions;
            symbolEntity.Position = position;

            // The old entity is erased before the new symbol is added.
            Drawing.CadObjects.Erase(entity.Handle);
            symbol.AddToDrawing(Drawing);

            _userDataRepository.SaveObject(newOptions);
            return DrawingFunctionReturnValue.Success;
        }
    }
}
