/*
 * Collects the room entities to update, which are the existing room entities in the drawing plus
 * new ones made by turning plain polylines and rectangles on the room layer into room symbols. The
 * combined list is then filtered by the automatic-update flag and by handle. The conversion erases
 * the source shapes before any filtering, so it changes the drawing even when the new entities are
 * filtered out. HasOverlappingRooms checks a list of room entities pair by pair on their bounding
 * boxes. It uses two point helpers that differ in how they treat a point lying on an edge.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.Rbz.RbzComponents;
using Talrovel.Core.Rbz.RbzEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.Services
{
    public class RbzRoomEntityFactory
    {
        readonly IDrawing _cadDocument;

        public RbzRoomEntityFactory(IDrawing cadDocument)
        {
            _cadDocument = cadDocument;
        }


        /// <summary>
        /// With ignoreAutomaticUpdate false, only entities whose AutomaticUpdate is true are kept.
        /// A non-null roomEntitiesToUpdate then keeps only entities whose handle, as a string,
        /// appears in it. Null skips this second filter, while an empty sequence returns no rooms.
        /// </summary>
        public RbzRoomEntity[] CreateRbzRoomEntities(bool ignoreAutomaticUpdate = false, IEnumerable<string> roomEntitiesToUpdate = null)
        {
            var rbzRoomEntitiesFromDrawing = _cadDocument.GetEntityRepository().GetEntities<RbzRoomEntity>().ToList();
            // Runs on every call, so qualifying shapes on the room layer are replaced in the
            // drawing here regardless of the later filters.
            var rbzRoomEntitiesFromCreatedPolylines = CreateRbzRoomEntitesFromMatchingPolylines();
            rbzRoomEntitiesFromDrawing.AddRange(rbzRoomEntitiesFromCreatedPolylines);
            var rbzRoomEntities = ignoreAutomaticUpdate ? rbzRoomEntitiesFromDrawing.ToArray() : rbzRoomEntitiesFromDrawing.Where(e => e.AutomaticUpdate == true).ToArray();
            if (roomEntitiesToUpdate != null)
            {
                rbzRoomEntities = rbzRoomEntities.Where(r => roomEntitiesToUpdate.Contains(r.Handle.ToString())).ToArray();
            }
            return rbzRoomEntities;
        }

        List<RbzRoomEntity> CreateRbzRoomEntitesFromMatchingPolylines()
        {
            var rbzRoomEntities = new List<RbzRoomEntity>();
            foreach (var cadPolyline in _cadDocument.CadObjects.GetCadObjects<CadPolyLine>(new[] { RbzBase.RbzRoomLayer }))
            {
                // Only polylines whose curve has exactly four fit points and that are not already
                // tagged RbzRoom are converted. The bounding box is taken before the erase and is
                // all the new symbol keeps of the shape.
                if (cadPolyline.PolylineCurve3d.NumberOfFitPoints == 4 && cadPolyline.XData.ObjectType != "RbzRoom")
                {
                    var boundingBox = cadPolyline.GetBoundingBox();
                    _cadDocument.CadObjects.Erase(cadPolyline);
                    RbzRoomSymbol rbzRoomSymbol = new RbzRoomSymbol(boundingBox);
                    rbzRoomSymbol.AddToDrawing(_cadDocument);
                    RbzRoomEntity roomEntity = rbzRoomSymbol.DataEntity;
                    rbzRoomEntities.Add(roomEntity);
                }
            }
            // Every rectangle on the room layer is converted without a shape check, and unlike
            // converted polylines these entities get SetDefaults.
            foreach (var rectangle in _cadDocument.CadObjects.GetCadObjects<CadRect>(new[] { RbzBase.RbzRoomLayer }))
            {
                var boundingBox = rectangle.GetBoundingBox();
                _cadDocument.CadObjects.Erase(rectangle);
                RbzRoomSymbol rbzRoomSymbol = new RbzRoomSymbol(boundingBox);
                rbzRoomSymbol.AddToDrawing(_cadDocument);
                RbzRoomEntity roomEntity = rbzRoomSymbol.DataEntity;
                roomEntity.SetDefaults();
                rbzRoomEntities.Add(roomEntity);
            }
            return rbzRoomEntities;
        }

        /// <summary>
        /// Checks all ordered pairs, so each pair is tested twice with box1 and box2 swapped, and
        /// both bounding boxes are recomputed for every pair. Returns true on the first overlap
        /// found, and false for an empty or single-entry list.
        /// </summary>
        public bool HasOverlappingRooms(List<RbzRoomEntity> rbzRoomEntities)
        {
            int count = rbzRoomEntities.Count;

            // Loop through each pair of room entities to check for overlaps
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < count; j++)
                {
                    if (i != j)
                    {
                        var boundingBox1 = rbzRoomEntities[i].GetBoundingBox();
                        var boundingBox2 = rbzRoomEntities[j].GetBoundingBox();

                        // Boxes that match at both corners within tolerance cover the same area
                        // and count as overlapping.
                        if (boundingBox1.BottomLeft.IsEqualTo(boundingBox2.BottomLeft, Cnt.CntBase.PointTolerance))
                        {
                            if (boundingBox1.TopRight.IsEqualTo(boundingBox2.TopRight, Cnt.CntBase.PointTolerance))
                            {
                                return true;
                            }
                        }
                        // Case 1: bottom left point is inside
                        if (IsPointInsideBoundingBox(boundingBox1, boundingBox2.BottomLeft))
                        {
                            return true;
                        }

                        // Case 2: bottom right point is inside
                        if (IsPointInsideBoundingBox(boundingBox1, boundingBox2.BottomRight))
                        {
                            return true;
                        }

                        // Case 3: top left point is inside
                        if (IsPointInsideBoundingBox(boundingBox1, boundingBox2.TopLeft))
                        {
                            return true;
                        }

                        // Case 4: top right point is inside
                        if (IsPointInsideBoundingBox(boundingBox1, boundingBox2.TopRight))
                        {
                            return true;
                        }
                        // A corner of box2 that reaches box1 without being strictly inside it,
                        // typically by lying on its edge, counts only when the boxes share a top
                        // or right edge line without merely meeting end to end.
                        if (IsPointInsideOrOnBoundingBox(boundingBox1, boundingBox2.BottomLeft) ||
                            IsPointInsideOrOnBoundingBox(boundingBox1, boundingBox2.BottomRight) ||
                            IsPointInsideOrOnBoundingBox(boundingBox1, boundingBox2.TopLeft) ||
                            IsPointInsideOrOnBoundingBox(boundingBox1, boundingBox2.TopRight))
                        {

                            if (Math.Abs(boundingBox1.TopLeft.Y - boundingBox2.TopLeft.Y) < Cnt.CntBase.Tolerance)
                            {
                                // Example: box1 (0,0)-(10,10) and box2 (10,0)-(20,10) share top Y
                                // 10, and box1's right X equals box2's left X, so they only abut
                                // and pass. Box2 (0,0)-(5,10) has the same top Y but meets neither
                                // abutting test, so it is reported as overlapping.
                                if (!(Math.Abs(boundingBox1.TopRight.X - boundingBox2.TopLeft.X) < Cnt.CntBase.Tolerance || Math.Abs(boundingBox1.TopLeft.X - boundingBox2.TopRight.X) < Cnt.CntBase.Tolerance))
                                {
                                    return true;
                                }
                            }
                            if (Math.Abs(boundingBox1.TopRight.X - boundingBox2.TopRight.X) < Cnt.CntBase.Tolerance)
                            {
                                // Same test on the right edge: an equal right X counts unless
                                // box1's top meets box2's bottom or box1's bottom meets box2's
                                // top, which means the boxes are stacked.
                                if (!(Math.Abs(boundingBox1.TopRight.Y - boundingBox2.BottomRight.Y) < Cnt.CntBase.Tolerance || Math.Abs(boundingBox1.BottomLeft.Y - boundingBox2.TopRight.Y) < Cnt.CntBase.Tolerance))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// A point that is inside within tolerance but lies on any edge segment returns false, so
        /// only points strictly inside count.
        /// </summary>
        bool IsPointInsideBoundingBox(BoundingBox boundingBox, Point3d point)
        {
            if (boundingBox.IsPointInside(point, RbzBase.PointTolerance))
            {
                foreach (var line in boundingBox.GetLineSegments())
                {
                    if (line.IsOn(point, RbzBase.PointTolerance))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true whenever IsPointInside accepts the point, because the edge check gives the
        /// same result either way. Edge points therefore count only as far as IsPointInside, with
        /// its tolerance, includes them.
        /// </summary>
        bool IsPointInsideOrOnBoundingBox(BoundingBox boundingBox, Point3d point)
        {
            if (boundingBox.IsPointInside(point, RbzBase.PointTolerance))
            {
                foreach (var line in boundingBox.GetLineSegments())
                {
                    if (line.IsOn(point, RbzBase.PointTolerance))
                    {
                        return true;
                    }
                }
                return true;
            }
            return false;
        }
    }
}
