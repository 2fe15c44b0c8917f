/*
 * Lets the user join two pipes that lie on one axis. TryGetUserInput asks for two pipe segments on
 * the active trade's pipe layers. ExecuteInternal checks that both are lines on the same layer and
 * collinear, and then passes them to the pipe network optimisation service.
 */
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class ConnectPipesFunction : DrawingFunction
    {
        private readonly GewerkId _activeGewerkId;
        private readonly GezeichnetesRohrnetzOptimierungsService _rohrnetzOptimierungsService;

        public ConnectPipesFunction(ICadEditor cadEditor, GewerkId activeGewerkId, GezeichnetesRohrnetzOptimierungsService rohrnetzOptimierungsService)
            : base(cadEditor)
        {
            _activeGewerkId = activeGewerkId;
            _rohrnetzOptimierungsService = rohrnetzOptimierungsService;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // A null result means either pick was cancelled, which gives Cancel rather than Error.
            var enties = TryGetUserInput();
            if (enties == null)
                return DrawingFunctionReturnValue.Cancel;

            // The 'as' casts give null for CAD objects that are not lines, and that case returns
            // Error.
            var l1 = ((CadEntity) enties[0]).GetCadObject() as CadLine;
            var l2 = ((CadEntity) enties[1]).GetCadObject() as CadLine;

            if (l1 == null || l2 == null)
                return DrawingFunctionReturnValue.Error;
            // Different layers and non-collinear segments are user errors and raise
            // InvalidUserOperationException with a German message, not an Error result.
            if (l1.LayerID != l2.LayerID)
                throw new InvalidUserOperationException("Bitte markieren Sie zwei Leitungen auf dem gleichen Layer.");
            if (!l1.LineSegment3d.IsCollinearTo_(l2.LineSegment3d))
                throw new InvalidUserOperationException("Bitte markieren Sie zwei Leitungen, die sich auf einer gemeinsamen Achse befinden.");
            _rohrnetzOptimierungsService.VerbindeColineareLeitungen(CadEditor.Drawing, l1, l2);

            return DrawingFunctionReturnValue.Success;
        }

        public RohrsegmentEntity[] TryGetUserInput()
        {
            var entityRepository = CadEditor.Drawing.GetEntityRepository();
            var cadEntityEditor = new CadEntityEditor(CadEditor, entityRepository);

            // Only pipe layers of the active trade can be picked.
            var acceptableLayers = GewerkLayerManager.Instance.GetLayers(_activeGewerkId).Where((LogicalLayer layer) => layer.IsPipeLayer).Select(layer => layer.CadLayerID).ToArray();
            var pointA = cadEntityEditor.StartSelectEntity<RohrsegmentEntity>("Erstes Rohr auswählen", acceptableLayers);
            // Cancelling the first pick ends the method before the second prompt.
            if (pointA == null)
                return null;
            var pointB = cadEntityEditor.StartSelectEntity<RohrsegmentEntity>("Zweites Rohr auswählen", acceptableLayers);
            // Returns the two segments in pick order, so index 0 is the first pipe chosen.
            return pointB == null ? null : new[] {pointA, pointB};
        }
    }
}
