/*
 * Bevels the corner between two pipes. GetUserInput picks a first pipe and a pipe to connect,
 * asking only for those not yet set. ExecuteNonInteractive trims or extends both lines to their
 * virtual intersection, keeping the clicked side of each. When the first pipe's logical layer
 * gives a positive bevel length, it pulls both start points back by half that length and joins
 * them with a bevel line before writing the changes to the drawing.
 */
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.ExtensionMethods;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Services;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Commands.CommandAdapter;
using Talrovel.Studio.Hydraulic.Shared.Layermodel;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("BevelAngle", CommandAdapterType = typeof(IstAbwasserCommandAdapter))]
    public class FaseRohrCommand : CadEntityCommand
    {
        /// <summary>
        /// Half of the layer's FaseLength; each pipe is pulled back by this along its own line.
        /// </summary>
        private double _singleFaseLength;
        private CadLine _zuFasendeLine1;
        private CadLine _zuFasendeLine2;

        /// <summary>
        /// When true, the first pipe line is not written back with Update at the end of
        /// ExecuteNonInteractive.
        /// </summary>
        public bool MehrfachFasen { get; set; }

        public RohrsegmentEntity Rohr1 { get; set; }

        public RohrsegmentEntity Rohr2 { get; set; }

        public FaseRohrCommand()
        {
            IsAutoRepeatCommand = false;
            MehrfachFasen = false;
        }

        public override void ExecuteNonInteractive()
        {
            _zuFasendeLine1 = CadDocument.Drawing.CadObjects.GetCadObject(Rohr1.Handle) as CadLine;
            _zuFasendeLine2 = CadDocument.Drawing.CadObjects.GetCadObject(Rohr2.Handle) as CadLine;

            // Collinear pipes have no corner to bevel.
            if (_zuFasendeLine1.LineSegment3d.IsCollinearTo_(_zuFasendeLine2.LineSegment3d))
                return;

            _singleFaseLength =
                LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(_zuFasendeLine1.LayerID).FaseLength*0.5;
            // Example: FaseLength 0.5 gives 0.25, so a pipe 0.2 long fails and the message names
            // 0.50. The check uses the lengths before trimming to the intersection.
            if (!IsValidFaseLength())
            {
                throw new InvalidUserOperationException(
                    $"Zum Anfasen muss der Abstand größer sein als {_singleFaseLength*2:0.00} Meter.");
            }

            // Intersection of the infinite extensions; null for parallel lines ends the command
            // without changes.
            var intersection = _zuFasendeLine1.LineSegment3d.GetVirtualIntersectionWith(_zuFasendeLine2.LineSegment3d);
            if (intersection == null) return;

            // Both trims must run before the bevel, because KürzeRohrFürFase moves each start
            // point and relies on it being the intersection.
            KürzeRohrWennNötig(_zuFasendeLine1, Rohr1.SelectedByPoint, intersection.Value);
            KürzeRohrWennNötig(_zuFasendeLine2, Rohr2.SelectedByPoint, intersection.Value);

            ErstelleFaseRohrWennNötig();

            if (!MehrfachFasen)
            {
                CadDocument.Drawing.CadObjects.Update(_zuFasendeLine1, true);
            }
            CadDocument.Drawing.CadObjects.Update(_zuFasendeLine2, true);
            // Clearing Rohr2 while keeping Rohr1 makes the next GetUserInput ask only for another
            // pipe to connect.
            Rohr2 = null;
        }

        public override bool GetUserInput()
        {
            var entityEditor = new CadEntityEditor(new StudioCadEditor(CadDocument), EntityRepository);
            var logLayer = GewerkLayerManager.Instance.Layers
                .Where(layer => layer.IsPipeLayer)
                .Select(layer => layer.CadLayerID)
                .ToArray();

            if (Rohr1 == null)
            {
                Rohr1 = entityEditor.StartSelectEntity<RohrsegmentEntity>("Erstes Rohr auswählen", logLayer);
            }
            
            if (Rohr1 != null && Rohr2 == null)
            {
                Rohr2 = entityEditor.StartSelectEntity<RohrsegmentEntity>("Anzubindendes Rohr?", logLayer);
            }
            
            return Rohr1 != null && Rohr2 != null;
        }

        /// <summary>
        /// Makes the intersection the start and keeps the endpoint on the clicked side. Example:
        /// line (0,0)-(10,0), intersection (4,0) and a click near (1,0) give (4,0)-(0,0). Without a
        /// click point the line stays unchanged.
        /// </summary>
        private void KürzeRohrWennNötig(CadLine rohr, Point3d? selectedPoint, Point3d intersectionPoint)
        {
            if (selectedPoint == null)
                return;

            var distanceToIntersection = new LineSegment3d(rohr.LineSegment3d.StartPoint, intersectionPoint);

            var closestPointOnRohr1 = rohr.LineSegment3d.GetClosestPointTo_(selectedPoint.Value);

            rohr.SetPoints(intersectionPoint,
                distanceToIntersection.IsOn(closestPointOnRohr1) ? rohr.LineSegment3d.StartPoint : rohr.LineSegment3d.EndPoint);
        }

        /// <summary>
        /// Moves the start point along the line's direction vector scaled by _singleFaseLength,
        /// away from the intersection, since the start now lies there.
        /// </summary>
        private void KürzeRohrFürFase(CadLine rohr)
        {
            var newStartPoint = rohr.StartPoint + (rohr.LineSegment3d.Direction * _singleFaseLength);
            rohr.SetPoints(newStartPoint, rohr.EndPoint);
        }

        private void ErstelleFaseRohrWennNötig()
        {
            // A bevel length of zero or less skips the bevel, leaving both pipes meeting at the
            // intersection.
            if (_singleFaseLength > 0)
            {
                KürzeRohrFürFase(_zuFasendeLine1);
                KürzeRohrFürFase(_zuFasendeLine2);

                // The bevel line is fetched by the first pipe's handle and set between the two
                // shortened start points before it is added.
                var faseRohr = CadDocument.Drawing.CadObjects.GetCadObject(_zuFasendeLine1.Handle) as CadLine;
                faseRohr.SetPoints(_zuFasendeLine1.StartPoint, _zuFasendeLine2.StartPoint);

                CadDocument.Drawing.CadObjects.Add(faseRohr, true);
            }
        }

        private bool IsValidFaseLength()
        {
            // Strict comparison, so a half length equal to a pipe's length is rejected.
            return _singleFaseLength < _zuFasendeLine1.Length && _singleFaseLength < _zuFasendeLine2.Length;
        }
    }
}
