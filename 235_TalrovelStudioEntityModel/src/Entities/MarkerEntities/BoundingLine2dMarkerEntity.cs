/*
 * Draws a closed yellow outline for a marked entity whose base node is a block reference. It
 * collects the entities from the document's rect tree that lie strictly inside that block's box
 * and takes the valid edge-line intersection points of the TrittEntity objects among them.
 * RectentityTreeService then orders these points relative to the marker position. A polyline is
 * built that starts and ends at the marker position, is locked in the active tab with the same
 * yellow, and is added to model space.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    [CadEntityRegistrationAttribute("BoundingLine2dMarker", "<BoundingLine2dMarker>")]
    public class BoundingLine2dMarkerEntity : MarkerEntity
    {

        CadFormat _Format = CadFormat.A2;

        /// <summary>
        /// Delegates to the color constructor, so a marker created without arguments gets
        /// CadColor.Marker.
        /// </summary>
        public BoundingLine2dMarkerEntity()
            : this(CadColor.Marker)
        {

        }

        public BoundingLine2dMarkerEntity(CadColor cadColor)
        {
            this.Color = cadColor;
        }

        protected override void DrawMarker(CadEntity markedEntity)
        {
            if (markedEntity.BaseEntityNode != null)
            {
                // The block's box is recomputed in the let clause for each candidate. Only
                // entities whose extents lie strictly inside it on both axes are kept, and the
                // marker itself is excluded.
                var blocklines = (from e in Document.EntityRectTree.All
                                  let box = ((markedEntity.BaseEntityNode) as BlockReferenceEntityNode).Box3d.GetRT()
                                  where (box.MinX < e.MinX &&
                                        box.MaxX > e.MaxX &&
                                        box.MinY < e.MinY &&
                                        box.MaxY > e.MaxY &&
                                        e.Entity != this)
                                  select e.Entity).ToList();

                {
                    var myPoints = this.Position;

                    List<Point3d> allPoints = new List<Point3d>();

                    // Only TrittEntity objects contribute, and from each of them only the edge
                    // lines whose IntersectWith is valid; other entity types found inside the box
                    // are ignored.
                    IEnumerable<IEnumerable<Point3d>> intersectionPoints = from line in blocklines.OfType<TrittEntity>()
                                                              select
                                                              from l in line.Box3d.GetEdgeLines()
                                                              where l.IntersectWith.IsValid()
                                                              select l.IntersectWith;


                    // The nested sequences are flattened and passed, together with the marker
                    // position, to GetOrderedDirectedPointsP; its ordering decides the vertex
                    // order of the outline.
                    allPoints.AddRange(RectentityTreeService.GetOrderedDirectedPointsP(intersectionPoints.SelectMany(x => x), myPoints));

                    List<Point2d> boundary = new List<Point2d>();
                    // The marker position is added first and again last so the outline returns to
                    // its start. With intersection points A and B, the vertices are Position, A,
                    // B, Position.
                    boundary.Add(Position.Convert2d());

                    foreach (Teigha.Geometry.Point3d i in allPoints)
                    {
                        boundary.Add(new Point2d(i.X, i.Y));
                    }

                    boundary.Add(Position.Convert2d());

                    Polyline polyLine = new Polyline(boundary.Count);
                    // Bulge and both widths are 0, so every segment is a straight line of zero
                    // width.
                    for (Int32 index = 0; index < boundary.Count; index++)
                        polyLine.AddVertexAt(index, boundary[index], 0, 0, 0);

                    polyLine.Color = Teigha.Colors.Color.FromRgb(255, 255, 0);

                    // The polyline is locked in the active tab using the same yellow before it is
                    // added to model space.
                    Drawing.CadApplication.EditorController.LockEntity(Drawing.ActiveTab,
                        polyLine,
                        Teigha.Colors.Color.FromRgb(255, 255, 0));

                    Drawing.ActiveDatabase.AddToModelSpace(polyLine);
                }
            }
        }
    }
}
