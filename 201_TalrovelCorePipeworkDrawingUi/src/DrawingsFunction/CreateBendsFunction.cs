/*
 * Generates bends for pipework the user selects. GetUserInput first optimises the drawn pipe
 * network on the active trade's layers. It then lets the user multi-select objects, keeps those on
 * the same layers and resolves them to pipe network entities. ExecuteInternal hands these entities
 * to the bend generation service.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;


namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class CreateBendsFunction : DrawingFunction
    {
        private readonly GewerkId _activeGewerkId;
        private readonly KreuzungsRohreErmittlungsRegel _kreuzungsRohreErmittlungsRegel;
        private readonly GezeichnetesRohrnetzOptimierungsService _rohrnetzOptimierungsService;

        public CreateBendsFunction(ICadEditor cadEditor, GewerkId activeGewerkId,
            KreuzungsRohreErmittlungsRegel kreuzungsRohreErmittlungsRegel, GezeichnetesRohrnetzOptimierungsService rohrnetzOptimierungsService) : base(cadEditor)
        {
            _activeGewerkId = activeGewerkId;
            _kreuzungsRohreErmittlungsRegel = kreuzungsRohreErmittlungsRegel;
            _rohrnetzOptimierungsService = rohrnetzOptimierungsService;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var gewerkEntities = GetUserInput();

            // An empty selection, including one where nothing matched the layers, returns Error
            // rather than Cancel.
            if (!gewerkEntities.Any())
                return DrawingFunctionReturnValue.Error;

            new BogenGenerierungsService(Drawing, _activeGewerkId, ComponentRepository.DefaultInstance, _kreuzungsRohreErmittlungsRegel).GeneriereBögen(gewerkEntities);
            return DrawingFunctionReturnValue.Success;
        }

        public RohrnetzBaseEntity[] GetUserInput()
        {
            // Materialised once, because the same array feeds the optimisation and the layer
            // filter below.
            var zuErfassendeLayerAktivesGewerk = GetZuErfassendeLayerAktivesGewerk(_activeGewerkId).ToArray();
            // The optimisation runs before the selection prompt, so it happens even if the user
            // then selects nothing.
            _rohrnetzOptimierungsService.OptimizePipeNetwork(Drawing, zuErfassendeLayerAktivesGewerk, null);

            // Objects on other layers are dropped, and the handles are turned into strings for the
            // repository lookup.
            var selectedHandles = CadEditor.UserActions
                .StartMultipleSelection("Bitte selektieren Sie Objekte.")
                .GetGraphicObjects()
                .Where(o => zuErfassendeLayerAktivesGewerk.Contains(o.LayerID))
                .Select(graphicObject => graphicObject.Handle).Select(h => h.ToString());

            // OfType drops repository entities that are not RohrnetzBaseEntity.
            return Drawing.GetEntityRepository().GetEntitiesFromHandles(selectedHandles).OfType<RohrnetzBaseEntity>().ToArray();
        }

        private IEnumerable<string> GetZuErfassendeLayerAktivesGewerk(GewerkId gewerkId)
        {
            return LogicalLayers.Instance
                .GetGewerkSpecificLayers(gewerkId)
                .Select(l => l.CadLayerID)
                .ToArray();
        }
    }
}
