/*
 * Builds an RbzRoom from a combined room box by sorting the drawing's pipe objects into groups
 * relative to that box. Pipe segments and network entities are fetched from the configured layers,
 * and shaft lines from the shaft layer. Each group is filtered by its own geometric test: segments
 * and shaft lines that touch or cross the box, entities lying wholly inside it, and two-connection
 * entities that sit on the boundary and point outward. The first connected room info, or null if
 * there is none, goes into the room together with the component repository.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.Services
{
    public class RbzRoomsFactory
    {
        private readonly IComponentRepository _bauteilRepository;
        private readonly IDrawing _cadDocument;
        private readonly ICadEntityRepository _cadEntityRepository;
        private readonly string[] _zuErfassendeLayer;

        public RbzRoomsFactory(IDrawing cadDocument, string[] zuErfassendeLayer, IComponentRepository bauteilRepository)
        {
            // The entity repository is taken once from the drawing and reused for every room this
            // factory creates.
            _cadEntityRepository = cadDocument.GetEntityRepository();
            _cadDocument = cadDocument;
            _zuErfassendeLayer = zuErfassendeLayer;
            _bauteilRepository = bauteilRepository;
        }

        public RbzRoom CreateRbzRoom(RbzConnectedRoomsInfo rbzRoomEntity)
        {
            BoundingBox boundingBox = rbzRoomEntity.ConnectedBoundingBox;
            IEnumerable<RohrsegmentEntity>
                rohrsegmentEntities = _cadEntityRepository.GetEntities<RohrsegmentEntity>(null, _zuErfassendeLayer);

            IEnumerable<RohrsegmentEntity> crossingBoundingBoxRohrsegmentEntities =
                GetCrossingBoundingBoxRohrsegmentEntities(rohrsegmentEntities, boundingBox);

            IEnumerable<RohrnetzEntity> rohrnetzEntities =
                _cadEntityRepository.GetEntities<RohrnetzEntity>(null, _zuErfassendeLayer);

            // Objects on the shaft layer that are not lines are skipped.
            CadLine[] schachtCadLines = _cadDocument.CadObjects.GetCadObjects(CntBase.SchachtLayer).OfType<CadLine>().ToArray();
            IEnumerable<CadLine> crossingBoundingBoxCadLines = GetCrossingBoundingBoxCadLines(schachtCadLines, boundingBox);

            IEnumerable<RohrnetzEntity> crossingBoundingBoxRohrnetzEntities =
                GetCrossingBoundingBoxRohrnetzEntities(rohrnetzEntities, boundingBox);

            IEnumerable<RohrnetzEntity> onBoundingBoxRohrnetzEntities =
                GetOnBoundingBoxRohrnetzEntities(rohrnetzEntities, boundingBox);

            // FirstOrDefault passes null as room info when the connected list is empty, and
            // ignores any rooms after the first.
            return new RbzRoom(
                rbzRoomEntity.ConnectedRooms.FirstOrDefault(), boundingBox, crossingBoundingBoxRohrsegmentEntities,
                crossingBoundingBoxRohrnetzEntities, onBoundingBoxRohrnetzEntities, crossingBoundingBoxCadLines
                , _bauteilRepository);
        }

        private IEnumerable<RohrsegmentEntity> GetCrossingBoundingBoxRohrsegmentEntities(
            IEnumerable<RohrsegmentEntity> rohrsegmentEntities, BoundingBox boundingBox)
        {
            List<RohrsegmentEntity> rbzRohrsegmentEntities = new List<RohrsegmentEntity>();

            foreach (RohrsegmentEntity rohrnetzEntity in rohrsegmentEntities)
            {
                // Segments whose CAD object is not a line are skipped.
                CadLine cadLine = rohrnetzEntity.GetCadObject() as CadLine;
                if (cadLine != null)
                {
                    // An endpoint inside the box within 0.001, or a hit on any box edge, is
                    // enough; the edge test catches a segment that passes straight through with
                    // both ends outside.
                    if (boundingBox.IsPointInside(cadLine.StartPoint, RbzBase.PointTolerance)
                        || boundingBox.IsPointInside(cadLine.EndPoint, RbzBase.PointTolerance)
                        || IsIntersect(boundingBox, cadLine.LineSegment3d))
                    {
                        rbzRohrsegmentEntities.Add(rohrnetzEntity);
                    }
                }
            }

            return rbzRohrsegmentEntities;
        }

        private IEnumerable<RohrnetzEntity> GetOnBoundingBoxRohrnetzEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities,
            BoundingBox boundingBox)
        {
            List<RohrnetzEntity> rbzRohrnetzEntities = new List<RohrnetzEntity>();

            foreach (RohrnetzEntity rohrnetzEntity in rohrnetzEntities)
            {
                // Only entities with exactly two connections on the same layer qualify, and this
                // test uses the Cnt tolerance rather than the Rbz one.
                if (rohrnetzEntity.Connections.Length == 2)
                {
                    CadEntityConnection connection1 = rohrnetzEntity.Connections[0];
                    CadEntityConnection connection2 = rohrnetzEntity.Connections[1];
                    if (connection1.LayerID == connection2.LayerID)
                    {
                        bool isPointOn1 = boundingBox.IsPointOn(connection1.VerbindungsPunkt, CntBase.PointTolerance);
                        bool isPointOn2 = boundingBox.IsPointOn(connection2.VerbindungsPunkt, CntBase.PointTolerance);
                        // Exactly one connection point must lie on the boundary and the other must
                        // not be inside. With a box from (0,0) to (10,10), points (10,5) and
                        // (12,5) qualify, while (10,5) and (8,5) do not, nor do two points that
                        // are both on the edge.
                        if (isPointOn1 ^ isPointOn2)
                        {
                            if (isPointOn1 &&
                                !boundingBox.IsPointInside(connection2.VerbindungsPunkt, CntBase.PointTolerance))
                            {
                                rbzRohrnetzEntities.Add(rohrnetzEntity);
                            }
                            else if (isPointOn2 &&
                                     !boundingBox.IsPointInside(connection1.VerbindungsPunkt, CntBase.PointTolerance))
                            {
                                rbzRohrnetzEntities.Add(rohrnetzEntity);
                            }
                        }
                    }
                }
            }

            return rbzRohrnetzEntities;
        }

        private IEnumerable<CadLine> GetCrossingBoundingBoxCadLines(IEnumerable<CadLine> cadLines,
            BoundingBox boundingBox)
        {
            List<CadLine> cadLineFactories = new List<CadLine>();

            foreach (CadLine cadLine in cadLines)
            {
                // Same inside-or-crossing test as for pipe segments, applied to shaft lines that
                // are already known to be CadLines.
                if (boundingBox.IsPointInside(cadLine.StartPoint, RbzBase.PointTolerance)
                    || boundingBox.IsPointInside(cadLine.EndPoint, RbzBase.PointTolerance)
                    || IsIntersect(boundingBox, cadLine.LineSegment3d))
                {
                    cadLineFactories.Add(cadLine);
                }
            }

            return cadLineFactories;
        }

        private bool IsIntersect(BoundingBox boundingBox, LineSegment3d lineSegment)
        {
            // Tests the segment against each box edge in turn and stops at the first edge it
            // meets; a null or empty intersection result counts as no hit.
            foreach (LineSegment3d boundingBoxLineSegment in boundingBox.GetLineSegments())
            {
                var intersections = lineSegment.IntersectWith(boundingBoxLineSegment);
                if (intersections != null && intersections.Any()) {
                    return true;
                }
            }
            return false;
        }

        private IEnumerable<RohrnetzEntity> GetCrossingBoundingBoxRohrnetzEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities,
            BoundingBox boundingBox)
        {
            List<RohrnetzEntity> rbzRohrnetzEntities = new List<RohrnetzEntity>();
            
            foreach (RohrnetzEntity rohrnetzEntity in rohrnetzEntities)
            {
                // An entity is kept only when every connection point is inside the box within
                // tolerance, so one that reaches across the boundary is left out; an entity with
                // no connections passes, since All is true on an empty sequence.
                if (rohrnetzEntity.Connections.All(c => boundingBox.IsPointInside(c.VerbindungsPunkt, RbzBase.PointTolerance)))
                {
                    rbzRohrnetzEntities.Add(rohrnetzEntity);
                }
            }

            return rbzRohrnetzEntities;
        }
    }
}
