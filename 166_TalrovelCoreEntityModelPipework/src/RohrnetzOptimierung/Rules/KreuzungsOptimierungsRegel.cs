/*
 * Makes every crossing of pipe lines on the same layer within one trade (GewerkId) carry the
 * chosen crossing symbol. Execute does all edits inside a section that turns off redraw and
 * actions. It collects existing crossing symbols, erases overlapping duplicates and turns symbols
 * of another kind back into plain lines. It then intersects the pipe lines layer by layer,
 * inserting a symbol block at each crossing and splitting the more horizontal line around it.
 * Finally it smart-erases any symbol no longer found on a crossing. The _cadDocument field is
 * shared state: ErmittleAlleVorhandenenÜberbögen and Execute set it, and every helper that adds or
 * erases objects relies on it already being set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Options;
using Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules.Services;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules
{
    public class KreuzungsOptimierungsRegel
    {
        /// <summary>
        /// Symbol ids that IsÜbersprung treats as crossing symbols alongside the names of the
        /// Kreuzungspunkte values; S_UEBERSPRUNG_KLEIN is also the id used for
        /// AUTO_UEBERBOGEN_KLEIN.
        /// </summary>
        public const string S_UEBERSPRUNG_GROSS = "UEBERSPRUNG_GROSS";
        public const string S_UEBERSPRUNG_KLEIN = "UEBERSPRUNG_KLEIN";

        /// <summary>
        /// Used by ConnectRohrnetzEntity to decide which of the two split pieces contains a
        /// still-pending intersection point.
        /// </summary>
        private readonly Tolerance _pointCompareTolerance = new Tolerance(0.001, 0.001);

        private readonly IComponentRepository _bauteilRepository;
        private readonly CrossingPointLineSweepLineAlgorithmus _crossingPointLineSweepLineAlgorithmus;
        private readonly IntersectionSweepLineAlgorithmus _intersectionSweepLineAlgorithmus;

        /// <summary>
        /// Set by ErmittleAlleVorhandenenÜberbögen and again in Execute; the insert, split and
        /// erase helpers read it without taking the document as a parameter.
        /// </summary>
        private IDrawing _cadDocument;

        public KreuzungsOptimierungsRegel(IntersectionSweepLineAlgorithmus intersectionSweepLineAlgorithmus, CrossingPointLineSweepLineAlgorithmus crossingPointLineSweepLineAlgorithmus, IComponentRepository bauteilRepository)
        {
            _intersectionSweepLineAlgorithmus = intersectionSweepLineAlgorithmus;
            _crossingPointLineSweepLineAlgorithmus = crossingPointLineSweepLineAlgorithmus;
            _bauteilRepository = bauteilRepository;
        }

        /// <summary>
        /// The order of steps matters: old and duplicate symbols are removed before new
        /// intersections are computed, and the drawing is re-read after each stage that changes it.
        /// </summary>
        public void Execute(IDrawing cadDocument, GewerkId gewerkId, Kreuzungspunkte kreuzungspunkte)
        {
            using (var disableSection = new DisableRedrawAndActionsSection(cadDocument))
            {
                var allePipesSymbole = ErmittleAlleVorhandenenÜberbögen(gewerkId, cadDocument).ToList();
                // Erased duplicates are removed from the list so later steps never work on handles
                // that no longer exist.
                var overlapping = RemoveOverlappingÜberbögen(cadDocument, allePipesSymbole).ToList();
                allePipesSymbole = allePipesSymbole.Except(overlapping).ToList();

                // Symbols of a different kind than requested are replaced by a straight line, so
                // the following intersection pass sees them as ordinary crossing lines.
                RemoveOldÜberbogenSymbole(allePipesSymbole, kreuzungspunkte);

                _cadDocument = cadDocument;

                // Re-read because the previous step erased symbols and added replacement lines.
                var zuPrüfendeEntities = _cadDocument.GetAllEntitiesFromGewerk(gewerkId).ToArray();
                AddNewÜberbogenSymbole(gewerkId, zuPrüfendeEntities, kreuzungspunkte);

                // Read again after the inserts so the new symbols and the split pieces are
                // included in the final check.
                allePipesSymbole = ErmittleAlleVorhandenenÜberbögen(gewerkId, cadDocument).ToList();
                zuPrüfendeEntities = _cadDocument.GetAllEntitiesFromGewerk(gewerkId).ToArray();

                // Handles of the symbols the crossing sweep still reports as sitting on a
                // crossing; every other existing symbol is removed below.
                var crossingSymbolHandles = GetErforderlicheÜberbogenSymbole(zuPrüfendeEntities).Select(e => e.Handle);
                var handlesZumL = allePipesSymbole.Select(v => v.Handle).Except(crossingSymbolHandles);

                var handlesZumLöschen = new HashSet<CadHandle>(handlesZumL);

                foreach (var v in allePipesSymbole)
                {
                    if (handlesZumLöschen.Contains(v.Handle))
                    {
                        // SchliesseLeitungsLücken = true is passed so the smart erase is asked to
                        // deal with the gap the symbol leaves in the line.
                        v.SmartErase(new SmartEraseOptions { SchliesseLeitungsLücken = true }, _bauteilRepository);
                    }
                }
            }
        }

        /// <summary>
        /// FindOverlappingEntities splits the list into entities to drop and entities to keep. Only
        /// the dropped ones are erased by handle and then returned, so the caller can exclude them.
        /// </summary>
        private IEnumerable<CadEntity> RemoveOverlappingÜberbögen(IDrawing cadDocument, List<CadEntity> vorhandeneÜberbögen)
        {
            OverlappingEntitiesValidationService.FindOverlappingEntities(vorhandeneÜberbögen, out var removeEntities, out var correctEntities);

            foreach (var entity in removeEntities)
            {
                cadDocument.CadObjects.Erase(entity.Handle);
            }

            return removeEntities;
        }

        /// <summary>
        /// Returns true when the symbol id equals one of the two constants or the name of
        /// AUTO_DURCHGEZOGEN, AUTO_UEBERBOGEN or AUTO_UNTERBROCHEN. This covers every id
        /// GetSymbolIdFromKreuzungspunktEnum can return.
        /// </summary>
        private bool IsÜbersprung(CadEntity rohrnetzEntity)
        {
            var symbolId = rohrnetzEntity.SymbolId;

            return symbolId == S_UEBERSPRUNG_GROSS
                || symbolId == S_UEBERSPRUNG_KLEIN
                || symbolId == Kreuzungspunkte.AUTO_DURCHGEZOGEN.ToString()
                || symbolId == Kreuzungspunkte.AUTO_UEBERBOGEN.ToString()
                || symbolId == Kreuzungspunkte.AUTO_UNTERBROCHEN.ToString()
                || symbolId == S_UEBERSPRUNG_KLEIN;
        }

        /// <summary>
        /// Groups the trade's pipe entities by CAD layer and runs the crossing sweep once per
        /// layer. Lines on different layers are never compared. The result is the concatenation of
        /// all entities the sweep reports as crossed.
        /// </summary>
        private IEnumerable<CadEntity> GetErforderlicheÜberbogenSymbole(CadEntity[] zuPrüfendeEntities)
        {
            var groupedByLayer = zuPrüfendeEntities.OfType<RohrnetzBaseEntity>().GroupBy(pipe => pipe.GetCadObject().LayerID).Select(groups => groups).ToArray();

            var crossedEntities = new List<RohrnetzEntity>();

            foreach (var groupedPipes in groupedByLayer)
            {
                // Cleared per layer so that lines from the previous layer do not take part in this
                // layer's sweep.
                _crossingPointLineSweepLineAlgorithmus.Clear();

                foreach (var rohrnetzEntity in groupedPipes)
                {
                    var _pipe = rohrnetzEntity as RohrsegmentEntity;

                    if (_pipe != null)
                    {
                        // Plain pipe segments enter the sweep as their CAD line, with 3 passed as
                        // the rounding argument.
                        _crossingPointLineSweepLineAlgorithmus.AddLineWithRoundedPoints(3, _pipe.GetCadObject() as CadLine);
                    }
                    else
                    {
                        var _pipe2 = rohrnetzEntity as RohrnetzEntity;
                        if (_pipe2 != null && IsÜbersprung(_pipe2))
                        {
                            // A crossing symbol enters the sweep as the segment between its first
                            // two connection points, so it needs at least two connections.
                            _crossingPointLineSweepLineAlgorithmus.AddConnectedPointsFromRohrnetzEntity(_pipe2, _pipe2.Connections[0].VerbindungsPunkt, _pipe2.Connections[1].VerbindungsPunkt);
                        }
                    }
                }

                _crossingPointLineSweepLineAlgorithmus.Execute();
                var crossedPipes = _crossingPointLineSweepLineAlgorithmus.GetCrossedRohrnetzEnties().ToArray();

                crossedEntities.AddRange(crossedPipes);
            }

            return crossedEntities;
        }

        /// <summary>
        /// Layers are taken only from pipe segments, so a crossing symbol on a layer with no
        /// segment is not returned. As a side effect it sets _cadDocument, which
        /// RemoveOldÜberbogenSymbole relies on when Execute calls it first.
        /// </summary>
        private IEnumerable<CadEntity> ErmittleAlleVorhandenenÜberbögen(GewerkId gewerkId, IDrawing cadDocument)
        {
            _cadDocument = cadDocument;
            var alleZuPrüfendenPipes = _cadDocument.GetAllEntitiesFromGewerk(gewerkId).ToArray();

            var activeLayerIds = alleZuPrüfendenPipes.OfType<RohrsegmentEntity>().Select(pipe => pipe.GetCadObject().LayerID).Distinct().ToArray();

            var alleBereitsVorhandenenÜberbögen = new List<CadEntity>();

            foreach (var pipeLayer in activeLayerIds)
            {
                var alleÜberbögenImLayer = alleZuPrüfendenPipes.Where(c => c.GetCadObject().LayerID == pipeLayer && IsÜbersprung(c)).ToList();
                alleBereitsVorhandenenÜberbögen.AddRange(alleÜberbögenImLayer);
            }

            return alleBereitsVorhandenenÜberbögen;
        }

        /// <summary>
        /// Replaces each symbol whose id differs from the requested kind with a straight line
        /// between its two connection points, on the symbol's layer. Matching symbols are left as
        /// they are.
        /// </summary>
        private void RemoveOldÜberbogenSymbole(IEnumerable<CadEntity> vorhandeneÜberbögen, Kreuzungspunkte kreuzungspunkte)
        {
            foreach (var überbogen in vorhandeneÜberbögen)
            {
                // Evaluated inside the loop, so an unmapped Kreuzungspunkte value throws
                // ArgumentOutOfRangeException only when at least one symbol exists.
                var symbolId = GetSymbolIdFromKreuzungspunktEnum(kreuzungspunkte);
                if (überbogen.SymbolId != symbolId)
                {
                    var überbogenRohrnetzEntity = überbogen as RohrnetzEntity;
                    // Symbols that are not RohrnetzEntity or do not have exactly two connections
                    // are skipped, not erased.
                    if (überbogenRohrnetzEntity != null && überbogenRohrnetzEntity.Connections.Length == 2)
                    {
                        // The layer is read before the erase so the replacement line can be placed
                        // on it.
                        var layer = überbogenRohrnetzEntity.Layer;
                        _cadDocument.CadObjects.Erase(überbogen.Handle);
                        var überbogenLine = new CadLine(überbogenRohrnetzEntity.Connections[0].VerbindungsPunkt, überbogenRohrnetzEntity.Connections[1].VerbindungsPunkt)
                        {
                            LayerID = layer
                        };

                        _cadDocument.CadObjects.Add(überbogenLine, true);
                    }
                }
            }
        }

        /// <summary>
        /// For each layer, intersects the CAD lines of that layer's pipe segments and inserts
        /// symbols at the crossings found. Segments whose object is not a CadLine are filtered out
        /// before the sweep.
        /// </summary>
        private void AddNewÜberbogenSymbole(GewerkId gewerkId, CadEntity[] zuPrüfendeEntities, Kreuzungspunkte kreuzungspunkte)
        {
            var groupedByLayer = zuPrüfendeEntities.OfType<RohrsegmentEntity>().GroupBy(pipe => pipe.GetCadObject().LayerID).Select(groups => groups).ToArray();

            foreach (var groupedPipes in groupedByLayer)
            {
                _intersectionSweepLineAlgorithmus.Clear();
                var pipeIds = groupedPipes.Select(n => n.GetCadObject() as CadLine).Where(l => l != null).ToArray();

                _intersectionSweepLineAlgorithmus.AddLines(pipeIds);
                _intersectionSweepLineAlgorithmus.Execute();

                var crossingItems = _intersectionSweepLineAlgorithmus.GetCrossingItems().ToArray();

                InsertCrossingSymbols(gewerkId, crossingItems, kreuzungspunkte);
            }
        }

        /// <summary>
        /// Orients each segment so its start point is the endpoint nearer the intersection. When
        /// both endpoints are equally far, the segment is left unchanged.
        /// </summary>
        private void MoveLineStartPointsNearByIntersectionPoint(CadLine cadLine1, CadLine cadLine2, Point3d intersectionPoint)
        {
            var lineSegment3D1 = cadLine1.LineSegment3d;
            var lineSegment3D2 = cadLine2.LineSegment3d;

            if (lineSegment3D1.StartPoint.DistanceTo(intersectionPoint) > lineSegment3D1.EndPoint.DistanceTo(intersectionPoint))
            {
                lineSegment3D1.SwapStartEndpoint();
            }

            if (lineSegment3D2.StartPoint.DistanceTo(intersectionPoint) > lineSegment3D2.EndPoint.DistanceTo(intersectionPoint))
            {
                lineSegment3D2.SwapStartEndpoint();
            }
        }

        /// <summary>
        /// Measures each line's angle to the Y axis and folds it into 0..90, so a larger value
        /// means further from vertical. Example: a line along X gives 90 and a 45° line gives 45,
        /// so the first line is chosen. On a tie, cadLine2 is returned.
        /// </summary>
        private CadLine GetHorizontalsteLinie(CadLine cadLine1, CadLine cadLine2, Point3d intersectionPoint)
        {
            MoveLineStartPointsNearByIntersectionPoint(cadLine1, cadLine2, intersectionPoint);

            var vector1 = Vector3d.YAxis.GetAngleTo(cadLine1.LineSegment3d.AsVector()).RadToDeg();
            var vector2 = Vector3d.YAxis.GetAngleTo(cadLine2.LineSegment3d.AsVector()).RadToDeg();

            if (vector1 > 90)
            {
                vector1 = 180 - vector1;
            }

            if (vector2 > 90)
            {
                vector2 = 180 - vector2;
            }

            return vector1 > vector2 ? cadLine1 : cadLine2;
        }

        /// <summary>
        /// Looks up the component for the requested symbol id and creates its entity for this
        /// drawing's type. The as-cast yields null if the created entity is not a RohrnetzEntity.
        /// </summary>
        private RohrnetzEntity CreateKreuzungspunktRohrnetzEntity(Kreuzungspunkte kreuzungspunkte)
        {
            var symbolId = GetSymbolIdFromKreuzungspunktEnum(kreuzungspunkte);
            var kreuzungsComponent = _bauteilRepository.GetComponent(new ComponentId(symbolId));
            var kreuzungsRohrnetzEntity = BauteilLibrary.Instance.CreateEntity(kreuzungsComponent, _cadDocument, _cadDocument.DrawingInfo.DrawingType) as RohrnetzEntity;

            return kreuzungsRohrnetzEntity;
        }

        /// <summary>
        /// Maps each crossing kind to its symbol id. AUTO_UEBERBOGEN_KLEIN maps to the
        /// S_UEBERSPRUNG_KLEIN constant rather than its own name, and any other value throws.
        /// </summary>
        private string GetSymbolIdFromKreuzungspunktEnum(Kreuzungspunkte kreuzungspunkte)
        {
            switch (kreuzungspunkte)
            {
                case Kreuzungspunkte.AUTO_DURCHGEZOGEN:
                    return Kreuzungspunkte.AUTO_DURCHGEZOGEN.ToString();
                case Kreuzungspunkte.AUTO_UEBERBOGEN:
                    return Kreuzungspunkte.AUTO_UEBERBOGEN.ToString();
                case Kreuzungspunkte.AUTO_UEBERBOGEN_KLEIN:
                    return S_UEBERSPRUNG_KLEIN;
                case Kreuzungspunkte.AUTO_UNTERBROCHEN:
                    return Kreuzungspunkte.AUTO_UNTERBROCHEN.ToString();
                default:
                    throw new ArgumentOutOfRangeException(nameof(kreuzungspunkte));
            }
        }

        /// <summary>
        /// A symbol connection point must lie on the line being split; otherwise
        /// InsertCrossingSymbols skips that crossing. This happens, for example, when the crossing
        /// is too close to an end of the line.
        /// </summary>
        private bool IsValidPosition(LineSegment3d lineSegment, Point3d point)
        {
            return lineSegment.IsOn(point);
        }

        /// <summary>
        /// Splits the line into two pieces, from its start to the nearer connection point and from
        /// its end to the nearer one, leaving a gap for the symbol. Example: line (0,0)-(10,0) with
        /// points (4,0) and (6,0) gives (0,0)-(4,0) and (10,0)-(6,0). The pieces inherit the layer,
        /// format and xdata, and the original line is erased.
        /// </summary>
        private void ConnectRohrnetzEntity(Point3d connectionPoint1, Point3d connectionPoint2, CadLine zuTrennendeCadLine, IntersectionItem intersectionItem, IntersectionItem[] intersectionItems)
        {
            var distanceFromStartpointToConnectionPoint1 = zuTrennendeCadLine.StartPoint.DistanceTo(connectionPoint1);
            var distanceFromStartpointToConnectionPoint2 = zuTrennendeCadLine.StartPoint.DistanceTo(connectionPoint2);

            var trennLinie1 = distanceFromStartpointToConnectionPoint1 < distanceFromStartpointToConnectionPoint2
                                  ? new CadLine(zuTrennendeCadLine.StartPoint, connectionPoint1)
                                  : new CadLine(zuTrennendeCadLine.StartPoint, connectionPoint2);

            var distanceFromEndpointToConnectionPoint1 = zuTrennendeCadLine.EndPoint.DistanceTo(connectionPoint1);
            var distanceFromEndpointToConnectionPoint2 = zuTrennendeCadLine.EndPoint.DistanceTo(connectionPoint2);

            var trennLinie2 = distanceFromEndpointToConnectionPoint1 < distanceFromEndpointToConnectionPoint2
                                  ? new CadLine(zuTrennendeCadLine.EndPoint, connectionPoint1)
                                  : new CadLine(zuTrennendeCadLine.EndPoint, connectionPoint2);

            trennLinie1.LayerID = zuTrennendeCadLine.LayerID;
            trennLinie2.LayerID = zuTrennendeCadLine.LayerID;

            trennLinie1.Format = zuTrennendeCadLine.Format;
            trennLinie2.Format = zuTrennendeCadLine.Format;

            trennLinie1.AssignXData(zuTrennendeCadLine);
            trennLinie2.AssignXData(zuTrennendeCadLine);

            _cadDocument.CadObjects.Add(trennLinie1, false);
            _cadDocument.CadObjects.Add(trennLinie2, false);

            _cadDocument.CadObjects.Erase(zuTrennendeCadLine);

            bool trennLinie1Removed = false;
            bool trennLinie2Removed = false;

            // A piece shorter than 0.001 means a connection point coincides with an endpoint, so
            // that piece is erased again.
            if (trennLinie1.Length < 0.001)
            {
                _cadDocument.CadObjects.Erase(trennLinie1);
                trennLinie1Removed = true;
            }

            if (trennLinie2.Length < 0.001)
            {
                _cadDocument.CadObjects.Erase(trennLinie2);
                trennLinie2Removed = true;
            }

            // Later items in the same array may still name the erased line. They are retargeted in
            // place to the piece that contains their point, so later iterations of
            // InsertCrossingSymbols resolve live handles.
            foreach (var item in intersectionItems)
            {
                if (item == intersectionItem)
                    continue;

                if (item.IntersectionHandle1 == zuTrennendeCadLine.Handle)
                {
                    // When the first piece was erased, handle 1 is cleared and the item's handle 2
                    // is not examined.
                    if (trennLinie1Removed)
                    {
                        item.IntersectionHandle1 = null;
                        continue;
                    }
                    else if (trennLinie1.IsPointInside(item.IntersectionPoint, _pointCompareTolerance))
                    {
                        item.IntersectionHandle1 = trennLinie1.Handle;
                    }
                    else
                    {
                        item.IntersectionHandle1 = trennLinie2.Handle;
                    }
                }

                if (item.IntersectionHandle2 == zuTrennendeCadLine.Handle)
                {
                    if (trennLinie2Removed)
                    {
                        item.IntersectionHandle2 = null;
                    }
                    else if (trennLinie1.IsPointInside(item.IntersectionPoint, _pointCompareTolerance))
                    {
                        item.IntersectionHandle2 = trennLinie1.Handle;
                    }
                    else
                    {
                        item.IntersectionHandle2 = trennLinie2.Handle;
                    }
                }
            }
        }

        /// <summary>
        /// Rotates the symbol-relative point about the Z axis through the origin, then translates
        /// it by moveToPoint. Example: (1,0,0) at 90° moved to (5,5,0) gives (5,6,0).
        /// </summary>
        private Point3d GetAbsolutePointFromRelativePoint(Point3d point, Point3d moveToPoint, double rotationInDegree)
        {
            return point.TransformBy(
                Matrix3d.Rotation(
                    rotationInDegree.DegToRad(),
                    Vector3d.ZAxis,
                    Point3d.Origin)) + moveToPoint.GetAsVector();
        }

        /// <summary>
        /// Flips the direction into the half-plane Y &gt;= 0 and takes its angle to the X axis
        /// (0..180). Angles below 90 get 180 added. Examples: a segment along X gives 180, a 45°
        /// segment gives 225, a segment along Y stays 90, and direction (-1,1) stays 135.
        /// </summary>
        private double CalculateSymbolRotation(LineSegment3d lineSegment)
        {
            var rotationAxis = lineSegment.AsVector();

            if (rotationAxis.Y < 0)
            {
                rotationAxis = -rotationAxis;
            }

            var symbolRotation = Math.Abs(Vector3d.XAxis.GetAngleTo(rotationAxis).RadToDeg());

            if (symbolRotation < 90)
            {
                symbolRotation += 180;
            }

            return symbolRotation;
        }

        /// <summary>
        /// Builds the block reference for the symbol's component at the intersection, with the
        /// given rotation and the logical layer's CAD layer. Entity data is copied from the crossed
        /// line when one is given. Save writes the entity into the block before the block is added
        /// to the drawing.
        /// </summary>
        private void InsertÜberSprungEntity(GewerkId gewerkId, LogicalLayer activelayer, RohrnetzEntity rohrnetzEntity, Point3d insertionPoint, double rotation, CadGraphicObject entityDataObject)
        {
            var bauteilLibrary = BauteilLibrary.Instance;
            var cadBlockReference = bauteilLibrary.GetCadBlockReference(gewerkId, activelayer, _bauteilRepository.GetComponent(new ComponentId(rohrnetzEntity.SymbolId)), _cadDocument);
            if (entityDataObject != null)
            {
                cadBlockReference.AssignXData(entityDataObject, CadGraphicObject.EntityDataId);
            }

            cadBlockReference.Position = insertionPoint;
            cadBlockReference.RotationZ = rotation;
            cadBlockReference.LayerID = activelayer.CadLayerID;

            rohrnetzEntity.Save(cadBlockReference);

            _cadDocument.CadObjects.Add(cadBlockReference, true);
        }

        /// <summary>
        /// Handles each intersection item in turn. Earlier items may split lines and retarget the
        /// handles of later items.
        /// </summary>
        private void InsertCrossingSymbols(GewerkId gewerkId, IntersectionItem[] intersectionItems, Kreuzungspunkte kreuzungsPunkte)
        {
            foreach (var intersectionItem in intersectionItems)
            {
                var cadLine1 = _cadDocument.CadObjects.TryGetCadObject(intersectionItem.IntersectionHandle1);
                var cadLine2 = _cadDocument.CadObjects.TryGetCadObject(intersectionItem.IntersectionHandle2);

                // A handle that no longer resolves, for example because an earlier split erased
                // its line, makes the crossing be skipped.
                if (cadLine1 == null || cadLine2 == null)
                {
                    continue;
                }

                var cadLineA = cadLine1 as CadLine;
                var cadLineB = cadLine2 as CadLine;

                Point3d intersectionPoint = intersectionItem.IntersectionPoint;
                // The more horizontal of the two lines is the one split, and the symbol is rotated
                // to follow it.
                var zuTrennendeCadLine = GetHorizontalsteLinie(cadLineA, cadLineB, intersectionPoint);
                var symbolRotation = CalculateSymbolRotation(zuTrennendeCadLine.LineSegment3d);

                var kreuzungsRohrnetzEntity = CreateKreuzungspunktRohrnetzEntity(kreuzungsPunkte);
                var connection1 = kreuzungsRohrnetzEntity.Connections[0];
                var connection2 = kreuzungsRohrnetzEntity.Connections[1];

                var absoluteConnectionPoint1 = GetAbsolutePointFromRelativePoint(
                    connection1.RelativerVerbindungsPunkt,
                    intersectionPoint,
                    symbolRotation);
                // Both connection points are checked before anything is inserted, so a skipped
                // crossing leaves the drawing unchanged.
                if (!IsValidPosition(zuTrennendeCadLine.LineSegment3d, absoluteConnectionPoint1))
                    continue;

                var absoluteConnectionPoint2 = GetAbsolutePointFromRelativePoint(
                    connection2.RelativerVerbindungsPunkt,
                    intersectionPoint,
                    symbolRotation);
                if (!IsValidPosition(zuTrennendeCadLine.LineSegment3d, absoluteConnectionPoint2))
                    continue;

                var logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(zuTrennendeCadLine.LayerID);

                // Entity data is taken from the first of the two lines that has any; otherwise
                // null is passed and no data is copied.
                var overlayingLine = (cadLineA?.EntityData != null) ? cadLineA : (cadLineB?.EntityData != null) ? cadLineB : null;
                InsertÜberSprungEntity(gewerkId, logicalLayer, kreuzungsRohrnetzEntity, intersectionPoint, symbolRotation, overlayingLine);

                // The split happens after the symbol is inserted and receives all items, so later
                // crossings on the same line are moved to the correct piece.
                ConnectRohrnetzEntity(
                    absoluteConnectionPoint1,
                    absoluteConnectionPoint2,
                    zuTrennendeCadLine,
                    intersectionItem,
                    intersectionItems);
            }
        }
    }
}
