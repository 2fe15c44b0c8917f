/*
 * Builds an RbzRoom for a group of connected rooms from the drawing content on the captured
 * layers, tested against their combined bounding box. It gathers pipe segment lines that touch or
 * cross the box and pipe-network entities whose connection points all lie inside. It also gathers
 * two-connection entities that start on the box edge and lead outward, and shaft-layer lines that
 * cross the box. The repository and layer list come from the constructor, and each CreateRbzRoom
 * call queries the drawing afresh. The room is tied to the first connected room entity only.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Rbz.RbzComponents;
using Talrovel.Core.Rbz.RbzEntity;
using Talrovel.Core.Rbz.RbzInterfaces;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.Services
{
    public class RbzRoomsFactory
    {
        readonly ICadEntityRepository _cadEntityRepository;
        readonly IDrawing _cadDocument;
        readonly string[] _zuErfassendeLayer;
        readonly IComponentRepository _bauteilRepository;

        public RbzRoomsFactory(IDrawing cadDocument, string[] zuErfassendeLayer, IComponentRepository bauteilRepository)
        {
            // The repository is taken once from the drawing, and all entity queries go through it.
            _cadEntityRepository = cadDocument.GetEntityRepository();
            _cadDocument = cadDocument;
            _zuErfassendeLayer = zuErfassendeLayer;
            _bauteilRepository = bauteilRepository;
        }

        /// <summary>
        /// Collecting all entities from the drawing into the room
        /// </summary>
        public Rbz.RbzComponents.RbzRoom CreateRbzRoom(RbzComponents.RbzConnectedRoomsInfo rbzRoomEntity)
        {
            // All geometry tests below use the combined box of the connected rooms rather than any
            // single room's box.
            var boundingBox = rbzRoomEntity.ConnectedBoundingBox;

            var rohrnetzEntities = _cadEntityRepository.GetEntities<RohrsegmentEntity>(null, _zuErfassendeLayer);
            var crossingBoundingBoxRohrsegmentEntities = GetCrossingBoundingBoxRohrsegmentEntities(rohrnetzEntities, boundingBox);
            var allRohrnetzEntities = _cadEntityRepository.GetEntities<RohrnetzEntity>(null, _zuErfassendeLayer).ToArray();
            var maxSchachtLines = _cadDocument.CadObjects.GetCadObjects(new[] { Cnt.CntBase.SchachtLayer }).OfType<CadLine>().ToArray();

            IEnumerable<CadLine> crossingBoundingBoxSchachtLines = GetCrossingBoundingBoxCadLines(maxSchachtLines, boundingBox);
            IEnumerable<RohrnetzEntity> crossingBoundingBoxRohrnetzEntities = GetCrossingBoundingBoxRohrnetzEntities(allRohrnetzEntities, boundingBox);
            IEnumerable<RohrnetzEntity> onBoundingBoxRohrnetzEntities = GetOnBoundingBoxRohrnetzEntities(allRohrnetzEntities, boundingBox);
            // FirstOrDefault passes null as the room entity when ConnectedRooms is empty.
            return new(rbzRoomEntity.ConnectedRooms.FirstOrDefault(), boundingBox, crossingBoundingBoxRohrsegmentEntities, crossingBoundingBoxRohrnetzEntities, onBoundingBoxRohrnetzEntities, crossingBoundingBoxSchachtLines, _bauteilRepository);
        }

        /// <summary>
        /// Only segments whose CAD object is a CadLine are considered. A segment is kept when
        /// either end lies inside the box or the line cuts any box edge, so a line passing right
        /// through with both ends outside is still caught.
        /// </summary>
        IEnumerable<RohrsegmentEntity> GetCrossingBoundingBoxRohrsegmentEntities(IEnumerable<RohrsegmentEntity> rohrsegmentEntities, BoundingBox boundingBox)
        {
            var rohrsegmentEntitiyList = new List<RohrsegmentEntity>();
            foreach (RohrsegmentEntity rohrsegmentEntity in rohrsegmentEntities)
            {
                if (rohrsegmentEntity.GetCadObject() is CadLine cadLine)
                {
                    if (boundingBox.IsPointInside(cadLine.StartPoint, RbzBase.PointTolerance) || boundingBox.IsPointInside(cadLine.EndPoint, RbzBase.PointTolerance) || IsIntersect(boundingBox, cadLine.LineSegment3d))
                    {
                        rohrsegmentEntitiyList.Add(rohrsegmentEntity);
                    }
                }
            }
            return rohrsegmentEntitiyList;
        }

        IEnumerable<RohrnetzEntity> GetOnBoundingBoxRohrnetzEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities, BoundingBox boundingBox)
        {
            var onBoundingBoxSchachtLines = new List<RohrnetzEntity>();
            foreach (var rohrnetzEntity in rohrnetzEntities)
            {
                // Only entities with exactly two connections on the same layer are considered.
                if (rohrnetzEntity.Connections.Length == 2)
                {
                    var entityConnectionStart = rohrnetzEntity.Connections[0];
                    var entityConnectionEnd = rohrnetzEntity.Connections[1];
                    if (entityConnectionStart.LayerID == entityConnectionEnd.LayerID)
                    {
                        var startEntityIsOn = boundingBox.IsPointOn(entityConnectionStart.VerbindungsPunkt, Cnt.CntBase.PointTolerance);
                        var endEntityIsOn = boundingBox.IsPointOn(entityConnectionEnd.VerbindungsPunkt, Cnt.CntBase.PointTolerance);
                        // XOR requires exactly one connection point on the box edge, so entities
                        // with both points or neither on the edge are skipped. The other point
                        // must then not be inside: for box (0,0)-(10,10), a start at (10,5) with
                        // an end at (15,5) is kept, but with an end at (5,5) it is not.
                        if (startEntityIsOn ^ endEntityIsOn)
                        {
                            if (startEntityIsOn && !boundingBox.IsPointInside(entityConnectionEnd.VerbindungsPunkt, Cnt.CntBase.PointTolerance))
                            {
                                onBoundingBoxSchachtLines.Add(rohrnetzEntity);
                            }
                            else if (endEntityIsOn && !boundingBox.IsPointInside(entityConnectionStart.VerbindungsPunkt, Cnt.CntBase.PointTolerance))
                            {
                                onBoundingBoxSchachtLines.Add(rohrnetzEntity);
                            }
                        }
                    }
                }
            }
            return onBoundingBoxSchachtLines;
        }
        /// <summary>
        /// Same inside-or-crossing rule as for pipe segments, applied to plain shaft-layer lines.
        /// </summary>
        IEnumerable<CadLine> GetCrossingBoundingBoxCadLines(IEnumerable<CadLine> cadLines, BoundingBox boundingBox)
        {
            var crossingBoundingBoxCadLines = new List<CadLine>();
            foreach (var cadLine in cadLines)
            {
                if (boundingBox.IsPointInside(cadLine.StartPoint, RbzBase.PointTolerance) || boundingBox.IsPointInside(cadLine.EndPoint, RbzBase.PointTolerance) || IsIntersect(boundingBox, cadLine.LineSegment3d))
                {
                    crossingBoundingBoxCadLines.Add(cadLine);
                }
            }
            return crossingBoundingBoxCadLines;
        }
        /// <summary>
        /// Tests the segment against each of the box's edge segments. IntersectWith may give null
        /// or an empty array when they do not meet, so both count as no hit.
        /// </summary>
        bool IsIntersect(BoundingBox boundingBox, LineSegment3d lineSegment)
        {
            foreach (var line in boundingBox.GetLineSegments())
            {
                var intersectPoints = lineSegment.IntersectWith(line);
                if (intersectPoints != null && intersectPoints.Any())
                {
                    return true;
                }
            }
            return false;
        }
        IEnumerable<RohrnetzEntity> GetCrossingBoundingBoxRohrnetzEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities, BoundingBox boundingBox)
        {
            var crossingBoundingBoxRohrnetzEntities = new List<RohrnetzEntity>();
            foreach (var rohrnetzEntity in rohrnetzEntities)
            {
                // All connection points must be inside the box, and an entity with no connections
                // passes because All is true for an empty sequence.
                if (rohrnetzEntity.Connections.All(c => boundingBox.IsPointInside(c.VerbindungsPunkt, RbzBase.PointTolerance)))
                {
                    crossingBoundingBoxRohrnetzEntities.Add(rohrnetzEntity);
                }
            }
            return crossingBoundingBoxRohrnetzEntities;
        }
    }
}
