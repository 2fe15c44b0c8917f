/*
 * Interactive command that connects one side of a roof, dormer, ceiling or floor element to a roof
 * or dormer. GetUserInput selects the element on its allowed layers, takes a point on one side and
 * rejects corner points. It then resolves the side index, selects the target and rejects picking
 * the same element twice. ExecuteNonInteractive hands the side index, the target and the drawing
 * to ConnectWith on the first element. The command repeats automatically, and the fields carry
 * state from input to execution.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.LayerModel;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    [CommandRegistration("ConnectRoofs", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class VerbindeDaecherCommand : HeizlastCommand
    {
        private HorizontalesBauteilEntity _HorizontalesBauteilZuVerbinden;
        private DachBaseEntity _DachGaubeMitDemVerbundenWerdenSoll;
        /// <summary>
        /// -1 means no side has been found; otherwise it is an index into the element's
        /// GetLineSegments order.
        /// </summary>
        private int indexToConnectionSide = -1;

        public VerbindeDaecherCommand()
        {
            IsAutoRepeatCommand = true;
        }

        /// <summary>
        /// Tests the point in 2D against each segment with the snap tolerance and keeps the first
        /// hit, so for a rectangle the result is 0 to 3. It throws when no side contains the point.
        /// The caller has already checked that the point is not null.
        /// </summary>
        private void BestimmeDieSeite(Point3d? point, LineSegment3d[] lines)
        {
            indexToConnectionSide = -1;

            for (int i = 0; i < lines.Length; i++)
            {
                var l = lines[i];
                // Z values are dropped, so a point matches a side regardless of elevation.
                var l2d = new LineSegment2d(new Point2d(l.StartPoint.X, l.StartPoint.Y), new Point2d(l.EndPoint.X, l.EndPoint.Y));
                if (l2d.IsOn(new Point2d(point.Value.X, point.Value.Y), HeizlastTolerance.Instance.CreateFangTolerance()))
                {
                    indexToConnectionSide = i;
                    break;
                }
            }

            if (indexToConnectionSide == -1)
            {
                throw new InvalidUserOperationException("Wählen Sie eine Seite des/der zu verbindenen Daches/Gaube aus.", false);
            }
        }

        public override bool GetUserInput()
        {
            var editor = new CadEntityEditor(CadEditor, EntityRepository);

            // The layer IDs limit which elements may be picked.
            _HorizontalesBauteilZuVerbinden = editor.StartSelectEntity<HorizontalesBauteilEntity>(
                "Bitte wählen Sie das/die zu ändernde Dach/Gaube oder eine(n) Decke/Fußboden aus.", 
                HeizlastLayers.HL_PRDA.CadLayerID, HeizlastLayers.HL_PRGA.CadLayerID, HeizlastLayers.HL_BD.CadLayerID, HeizlastLayers.HL_DD.CadLayerID, HeizlastLayers.HL_DE.CadLayerID,
                    HeizlastLayers.HL_FB.CadLayerID);

            if (_HorizontalesBauteilZuVerbinden == null)
                return false;

            var point = CadDocument.UserActions.StartOnePointSelection("Wählen Sie die anzupassende Seite aus.");

            if(point == null)
                return false;

            var lines = _HorizontalesBauteilZuVerbinden.GetLineSegments();

            // A point on an endpoint lies on two sides, and BestimmeDieSeite would pick whichever
            // comes first, so corner points are rejected.
            foreach (var l in lines)
            {
                var p2d = new Point2d(point.Value.X, point.Value.Y);
                if (p2d.IsEqualTo(new Point2d(l.StartPoint.X, l.StartPoint.Y), HeizlastTolerance.Instance.CreateFangTolerance()) ||
                    p2d.IsEqualTo(new Point2d(l.EndPoint.X, l.EndPoint.Y), HeizlastTolerance.Instance.CreateFangTolerance()))
                {
                    throw new InvalidUserOperationException("Bitte wählen Sie einen Punkt, der innerhalb der Seitenlinie liegt. Es darf kein Eckpunkt ausgewählt werden.", false);
                }
            }

            BestimmeDieSeite(point, lines);

            // Targets may also lie on the layers HL_DA and HL_GA, which the first selection does
            // not accept.
            _DachGaubeMitDemVerbundenWerdenSoll = editor.StartSelectEntity<DachBaseEntity>("Bitte wählen Sie das Dach/die Gaube aus, mit dem eine Verbindung hergestellt werden soll.",
                HeizlastLayers.HL_DA.CadLayerID, HeizlastLayers.HL_GA.CadLayerID, HeizlastLayers.HL_PRDA.CadLayerID, HeizlastLayers.HL_PRGA.CadLayerID);

            if (_DachGaubeMitDemVerbundenWerdenSoll == null)
                return false;

            // Compared by reference, so picking the same element twice is refused.
            if (_HorizontalesBauteilZuVerbinden == _DachGaubeMitDemVerbundenWerdenSoll)
            {
                throw new InvalidUserOperationException("Bitte wählen Sie zwei unterschiedliche Bauteile aus.", false);
            }

            return true;
        }

        public override void ExecuteNonInteractive()
        {
            _HorizontalesBauteilZuVerbinden.ConnectWith(indexToConnectionSide, _DachGaubeMitDemVerbundenWerdenSoll, CadDocument.Drawing);
        }
    }
}
