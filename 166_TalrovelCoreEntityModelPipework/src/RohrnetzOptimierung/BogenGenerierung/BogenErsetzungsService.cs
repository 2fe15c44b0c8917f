/*
 * Turns drawn bend symbols and short chamfer lines in a pipe network back into plain corners.
 * ErsetzeBögen replaces each bend block with two straight lines that meet at the block's insertion
 * point. It then reruns the network optimizer on the TW layers so the new lines get connected.
 * ErsetzeFasen finds segments of the chamfer length, extends the neighbouring AW-layer lines at
 * both ends to their common intersection through AdjustStartPoint, and erases the chamfer. Both
 * methods work on the IDrawing passed to the constructor and write every geometry change back
 * through its CadObjects collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung
{
    public class BogenErsetzungsService
    {
        private const double FaseLengthTw = .05;
        private const double Rad90 = Math.PI / 2;

        /// <summary>
        /// Written as 10e-5, this equals 0.0001; ErsetzeFasen uses it as the allowed absolute
        /// deviation from faseLineLength.
        /// </summary>
        private const double LengthCompareTolerance = 10e-5;

        private readonly IDrawing _drawing;

        /// <summary>
        /// A segment must match this length, within LengthCompareTolerance, to be treated as a
        /// chamfer line in ErsetzeFasen.
        /// </summary>
        private readonly double faseLineLength = 0.141421;

        public BogenErsetzungsService(IDrawing drawing)
        {
            _drawing = drawing;
        }

        public void ErsetzeBögen(IEnumerable<CadEntity> selectedEntities)
        {
            // Only RohrnetzEntity objects carrying this symbol id are handled; every other
            // selected entity is ignored.
            var bögen = selectedEntities
                .Where(e => e.OriginalSymbolId == "BOGEN_RUNDUNG")
                .OfType<RohrnetzEntity>();

            foreach (var bogen in bögen)
            {
                // Bends that are not block references or have fewer than two connections are left
                // untouched.
                if (bogen.GetCadObject() is not CadBlockReference cadBlock || bogen.Connections.Length < 2) continue;

                var connectionPoint1 = bogen.Connections.First()
                    .VerbindungsPunkt;
                var connectionPoint2 = bogen.Connections.Last()
                    .VerbindungsPunkt;

                // Both replacement lines start at the block's insertion position, which becomes
                // the corner, and end at the first and last connection points; the XData copy
                // carries the block's entity data over to the new lines.
                var line1 = new CadLine(cadBlock.Position, connectionPoint1) {LayerID = bogen.Layer};
                line1.AssignXData(cadBlock, CadGraphicObject.EntityDataId);
                var line2 = new CadLine(cadBlock.Position, connectionPoint2) {LayerID = bogen.Layer};
                line2.AssignXData(cadBlock, CadGraphicObject.EntityDataId);

                _drawing.CadObjects.Add(line1, true);
                _drawing.CadObjects.Add(line2, true);

                // The bend is erased only after both lines are added, so the optimizer below sees
                // the lines in its place.
                bogen.Erase();
            }

            // Runs once, after all bends are replaced, on the TW layers only, to rebuild
            // connections between the new lines and the adjacent pipes.
            var service = new GezeichnetesRohrnetzOptimierungsService(new LeitungsVerbindungsAlgorithmus());

            service.OptimizePipeNetwork(_drawing, GetZuErfassendeLayerTw(), null);
        }

        public void ErsetzeFasen(IEnumerable<CadEntity> selectedEntities)
        {
            // A segment counts as a chamfer when its length differs from faseLineLength by less
            // than the tolerance; e.g. 0.14145 passes (difference 0.000029) while 0.1416 does not
            // (difference 0.000179).
            IEnumerable<RohrsegmentEntity> fasenLinien = selectedEntities.OfType<RohrsegmentEntity>()
                .Select(rohrsegmentEntity => new
                {
                    rohrsegmentEntity,
                    cadLine = rohrsegmentEntity.GetCadObject() as CadLine
                })
                .Where(a => Math.Abs(a.cadLine.Length - faseLineLength) < LengthCompareTolerance)
                .Select(a => a.rohrsegmentEntity);
            IEnumerable<string> gewerkLayer = GetZuErfassendeLayerAw();

            // ToArray evaluates the deferred filter once, before lines are moved and erased inside
            // the loop.
            foreach (RohrsegmentEntity fasenLinie in fasenLinien.ToArray())
            {
                if (fasenLinie.GetCadObject() as CadLine == null || fasenLinie.Connections.Length < 2) continue;

                RohrsegmentEntity secondFasenLinieFrom1 = null;
                // At each end only pipes on AW layers count; the first one is the line to extend,
                // an optional second one is moved to the same corner as well, and any further
                // pipes are ignored.
                RohrsegmentEntity[] fasenLinie1Connections = fasenLinie.Connections.First()
                    .GetConnectedRohre()
                    .Where(r => gewerkLayer.Contains(r.GetCadObject()
                        .LayerID))
                    .ToArray();

                if (!fasenLinie1Connections.Any()) continue;

                RohrsegmentEntity connectedGewerkLine1 = fasenLinie1Connections[0];
                if (fasenLinie1Connections.Length > 1) secondFasenLinieFrom1 = fasenLinie1Connections[1];

                RohrsegmentEntity[] fasenLinie2Connections = fasenLinie.Connections.Last()
                    .GetConnectedRohre()
                    .Where(r => gewerkLayer.Contains(r.GetCadObject()
                        .LayerID))
                    .ToArray();

                if (!fasenLinie2Connections.Any()) continue;

                RohrsegmentEntity connectedGewerkLine2 = fasenLinie2Connections.First();
                RohrsegmentEntity secondFasenLinieFrom2 = fasenLinie2Connections.Length > 1 ? fasenLinie2Connections[1] : null;

                if (connectedGewerkLine2 == null) continue;

                var line1 = connectedGewerkLine1.GetCadObject() as CadLine;
                var line2 = connectedGewerkLine2.GetCadObject() as CadLine;

                if (line1 == null || line2 == null) continue;

                // Line3d is unbounded, so the two neighbour lines intersect even though both end
                // short of the corner.
                var line3d1 = new Line3d(line1.StartPoint, line1.EndPoint);
                var line3d2 = new Line3d(line2.StartPoint, line2.EndPoint);

                Point3d[] intersectionPoints = line3d1.IntersectWith(line3d2);

                // Only a single intersection point is used; a null or any other result skips this
                // chamfer and leaves it in the drawing.
                if (intersectionPoints == null || intersectionPoints.Length != 1) continue;

                Point3d intersectionPoint = intersectionPoints.First();

                AdjustStartPoint(line1, intersectionPoint);
                AdjustStartPoint(line2, intersectionPoint);

                if (secondFasenLinieFrom1 != null)
                {
                    var lineFrom1 = secondFasenLinieFrom1.GetCadObject() as CadLine;
                    if (lineFrom1 != null) AdjustStartPoint(lineFrom1, intersectionPoint);
                }

                if (secondFasenLinieFrom2 != null)
                {
                    var lineFrom2 = secondFasenLinieFrom2.GetCadObject() as CadLine;
                    if (lineFrom2 != null) AdjustStartPoint(lineFrom2, intersectionPoint);
                }

                // The chamfer is erased only after an intersection was found and the neighbours
                // were moved onto it.
                _drawing.CadObjects.Erase(fasenLinie.Handle);
            }
        }

        /// <summary>
        /// Moves whichever endpoint lies closer to the intersection onto it and saves the line;
        /// e.g. for start (0,0), end (10,0) and intersection (12,0) the distances are 12 and 2, so
        /// EndPoint becomes (12,0). On a tie, EndPoint is moved.
        /// </summary>
        private void AdjustStartPoint(CadLine cadLine, Point3d intersectionPoint)
        {
            var segment1 = new LineSegment3d(cadLine.StartPoint, intersectionPoint);
            var segment2 = new LineSegment3d(cadLine.EndPoint, intersectionPoint);

            if (segment1.Length < segment2.Length)
                cadLine.StartPoint = intersectionPoint;
            else
                cadLine.EndPoint = intersectionPoint;

            _drawing.CadObjects.Update(cadLine, true);
        }

        /// <summary>
        /// Returns the CAD layer ids of the TW layers as an array, giving the optimizer a fixed
        /// list.
        /// </summary>
        private IEnumerable<string> GetZuErfassendeLayerTw()
        {
            return LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId.TW, false)
                .Select(l => l.CadLayerID)
                .ToArray();
        }

        /// <summary>
        /// Same as the TW variant for AW; the array lets the repeated Contains calls in
        /// ErsetzeFasen reuse one materialized list.
        /// </summary>
        private IEnumerable<string> GetZuErfassendeLayerAw()
        {
            return LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId.AW, false)
                .Select(l => l.CadLayerID)
                .ToArray();
        }
    }
}
