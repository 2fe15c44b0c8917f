/*
 * Turns plain rectangles and four-point polylines on the RBZ room layer into room symbols and
 * returns them together with the room entities already stored in the drawing, optionally narrowed
 * to rooms with automatic update or to given handles. Each conversion erases the source object and
 * adds a new RbzRoomSymbol built from its bounding box, so calling CreateRbzRoomEntities changes
 * the drawing even when the filters later drop the new rooms. HasOverlappingRooms works on such
 * entities separately, comparing the bounding boxes of every ordered pair with two point-in-box
 * helpers that differ in how they treat border points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.Services
{
    public class RbzRoomEntityFactory
    {
        private readonly IDrawing _cadDocument;

        public RbzRoomEntityFactory(IDrawing cadDocument)
        {
            _cadDocument = cadDocument;
        }

        /// <summary>
        /// With ignoreAutomaticUpdate false only rooms whose AutomaticUpdate flag is set are
        /// returned; roomEntitiesToUpdate is matched against Handle.ToString(), where null applies
        /// no handle filter and an empty list returns no rooms.
        /// </summary>
        public RbzRoomEntity[] CreateRbzRoomEntities(bool ignoreAutomaticUpdate = false, IEnumerable<string> roomEntitiesToUpdate = null)
        {
            // Find existing RBZ room entities
            var rbzRoomEntities = _cadDocument.GetEntityRepository().GetEntities<RbzRoomEntity>().ToList();
            // The repository is queried before this conversion runs, and the newly created
            // entities are appended from its return value.
            var polylines = CreateRbzRoomEntitesFromMatchingPolylines();
            rbzRoomEntities.AddRange(polylines);

            var result = ignoreAutomaticUpdate ? rbzRoomEntities.ToArray() : rbzRoomEntities.Where(e => e.AutomaticUpdate).ToArray();

            if (roomEntitiesToUpdate != null)
            {
                result = result.Where(r => roomEntitiesToUpdate.Contains(r.Handle.ToString())).ToArray();
            }

            return result;
        }

        #region Polyline

        /// <summary>
        /// Both loops read the bounding box before erasing the source object and build the symbol
        /// from that box alone, so a four-point polyline becomes the rectangle of its bounding box.
        /// </summary>
        private List<RbzRoomEntity> CreateRbzRoomEntitesFromMatchingPolylines()
        {
            var roomEntities = new List<RbzRoomEntity>();

            foreach (var polylineRoom in _cadDocument.CadObjects.GetCadObjects<CadPolyLine>(RbzBase.RbzRoomLayer))
            {
                // Only polylines with exactly four fit points are room candidates; all others stay
                // on the layer untouched.
                if (polylineRoom.PolylineCurve3d.NumberOfFitPoints != 4)
                {
                    continue;
                }

                // Polylines whose XData already marks them as RbzRoom or RoomPlan objects are
                // skipped and keep their current form.
                if (polylineRoom.XData.ObjectType == "RbzRoom")
                {
                    continue;
                }

                if (polylineRoom.XData.ObjectType == "RoomPlan")
                {
                    continue;
                }

                BoundingBox boundingBox = polylineRoom.GetBoundingBox();

                _cadDocument.CadObjects.Erase(polylineRoom);

                var rbzRoomSymbol = new RbzRoomSymbol(boundingBox);
                rbzRoomSymbol.AddToDrawing(_cadDocument);

                RbzRoomEntity entity = rbzRoomSymbol.DataEntity;
                roomEntities.Add(entity);
            }

            // Unlike polylines, every rectangle on the layer is converted with no fit-point or
            // XData check, and its entity additionally gets SetDefaults.
            foreach (var rectangle in _cadDocument.CadObjects.GetCadObjects<CadRect>(RbzBase.RbzRoomLayer))
            {
                BoundingBox boundingBox = rectangle.GetBoundingBox();

                _cadDocument.CadObjects.Erase(rectangle);

                var rbzRoomSymbol = new RbzRoomSymbol(boundingBox);
                rbzRoomSymbol.AddToDrawing(_cadDocument);

                RbzRoomEntity entity = rbzRoomSymbol.DataEntity;
                entity.SetDefaults();
                roomEntities.Add(entity);
            }

            return roomEntities;
        }

        /// <summary>
        /// Visits both (i, j) and (j, i) because each test only checks corners of the second box
        /// against the first; returns true at the first hit and false for an empty or one-element
        /// list. Rooms that merely share an edge do not count: for (0,0)-(10,10) against
        /// (10,0)-(20,10) no corner lies strictly inside, and the shared-top test fails because the
        /// touching X values differ by zero.
        /// </summary>
        public bool HasOverlappingRooms(List<RbzRoomEntity> rbzRoomEntities)
        {
            var count = rbzRoomEntities.Count;

            // Iterate over all pairs of rooms
            for (var i = 0; i < count; i++)
            {
                for (var j = 0; j < count; j++)
                {
                    if (i == j)
                    {
                        continue;
                    }

                    // Get bounding boxes of both rooms
                    var boundingBox1 = rbzRoomEntities[i].GetBoundingBox();
                    // Both boxes are recomputed for every pair, so n rooms cause about 2n(n-1)
                    // GetBoundingBox calls.
                    var boundingBox2 = rbzRoomEntities[j].GetBoundingBox();

                    // Check if both rooms are identical
                    if (boundingBox1.BottomLeft.IsEqualTo(boundingBox2.BottomLeft, CntBase.PointTolerance) &&
                        boundingBox1.TopRight.IsEqualTo(boundingBox2.TopRight, CntBase.PointTolerance))
                    {
                        return true;
                    }

                    // Check that none of the corner points of boundingBox2 are included in boundingBox1
                    if (IsPointInsideBoundingBox(boundingBox1, boundingBox2.BottomLeft))
                        return true;
                    if (IsPointInsideBoundingBox(boundingBox1, boundingBox2.BottomRight))
                        return true;
                    if (IsPointInsideBoundingBox(boundingBox1, boundingBox2.TopLeft))
                        return true;
                    if (IsPointInsideBoundingBox(boundingBox1, boundingBox2.TopRight))
                        return true;

                    // Check if rooms overlap horizontally
                    // A collinear edge on the sides would result in crossing rooms
                    var boundingBox1ContainsPointOfBoundingBox2 = IsPointInsideOrOnBoundingBox(boundingBox1, boundingBox2.BottomLeft) ||
                                                                  IsPointInsideOrOnBoundingBox(boundingBox1, boundingBox2.BottomRight) ||
                                                                  IsPointInsideOrOnBoundingBox(boundingBox1, boundingBox2.TopLeft) ||
                                                                  IsPointInsideOrOnBoundingBox(boundingBox1, boundingBox2.TopRight);
                    // Reached when corners of box 2 touch box 1 only on its border. Example:
                    // (0,0)-(10,10) against (5,0)-(15,10) share top Y 10, and neither 10 vs 5 nor
                    // 0 vs 15 is within tolerance, so the boxes cross and true is returned.
                    if (boundingBox1ContainsPointOfBoundingBox2)
                    {
                        if (Math.Abs(boundingBox1.TopLeft.Y - boundingBox2.TopLeft.Y) < CntBase.Tolerance)
                        {
                            if (Math.Abs(boundingBox1.TopRight.X - boundingBox2.TopLeft.X) >= CntBase.Tolerance && Math.Abs(boundingBox1.TopLeft.X - boundingBox2.TopRight.X) >= CntBase.Tolerance)
                            {
                                return true;
                            }
                        }
                        // Same test for a shared right edge: equal right X counts as overlap
                        // unless box 1's top meets box 2's bottom or box 1's bottom meets box 2's
                        // top.
                        if (Math.Abs(boundingBox1.TopRight.X - boundingBox2.TopRight.X) < CntBase.Tolerance)
                        {
                            if (Math.Abs(boundingBox1.TopRight.Y - boundingBox2.BottomRight.Y) >= CntBase.Tolerance && Math.Abs(boundingBox1.BottomLeft.Y - boundingBox2.TopRight.Y) >= CntBase.Tolerance)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True only for points strictly inside: a point accepted by IsPointInside but lying on any
        /// border segment within RbzBase.PointTolerance is rejected.
        /// </summary>
        private bool IsPointInsideBoundingBox(BoundingBox boundingBox, Point3d point)
        {
            // Check whether the point lies within the boundingBox
            if (boundingBox.IsPointInside(point, RbzBase.PointTolerance))
            {
                // Check whether the point is not on the boundingBox border
                foreach (var borderLine in boundingBox.GetLineSegments())
                {
                    if (borderLine.IsOn(point, RbzBase.PointTolerance))
                        return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Counterpart that keeps border points; used to find corners touching box 1 before the
        /// shared-edge tests.
        /// </summary>
        private bool IsPointInsideOrOnBoundingBox(BoundingBox boundingBox, Point3d point)
        {
            // Check whether the point lies within the boundingBox
            if (boundingBox.IsPointInside(point, RbzBase.PointTolerance))
            {
                // Check whether the point is on the boundingBox border
                foreach (var borderLine in boundingBox.GetLineSegments())
                {
                    if (borderLine.IsOn(point, RbzBase.PointTolerance))
                        return true;
                }

                return true;
            }

            return false;
        }

        #endregion
    }
}
