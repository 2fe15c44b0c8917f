/*
 * Maps a CadPolyLine to and from BricsCAD polylines. Writing builds a 3D polyline: the scale data
 * is initialised and multiplied by ScaleFactor, any vertices already on the entity are erased
 * through the transaction, and each scaled point is appended as a new vertex before the polyline
 * is closed. Reading accepts either a Polyline3d, whose vertices are opened by ObjectId, or a
 * lightweight Polyline, read by index. Both paths fill the point array and point count before
 * dividing by ScaleFactor.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.CadApi.GraphicPrimitives;

using Teigha.DatabaseServices;
using Teigha.Geometry;
using System.Drawing;
using Point = Teigha.Geometry.Point3d;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    public class BricsCadPolyline : BricsCadAdapter
    {
        public BricsCadPolyline(Bricscad.ApplicationServices.Document document) : base(document)
        { }

        public override CadObjectType GetCadObjectType()
        {
            return CadObjectType.Polyline;
        }

        protected override Entity CreateConcreteAdapterEntity()
        {
            var polyline = new Polyline3d();
            return polyline;
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadPolyLine();
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadPolyLine cadPoly = cadGraphicObject as CadPolyLine;
            if (cadPoly is null)
                return;

            Polyline3d bricsCadPoly = entity as Polyline3d;

            if (bricsCadPoly is null)
                return;

            cadPoly.InitScaleData();
            cadPoly.MultiplyScaleData(ScaleFactor);

            // Clearing the existing vertices first means an entity that already holds vertices is
            // replaced, not extended. A new Polyline3d has no vertices, so for it this loop does
            // nothing.
            foreach (ObjectId objectId in bricsCadPoly)
            {
                using(PolylineVertex3d vertex3d = transaction.GetObject(objectId, OpenMode.ForWrite) as PolylineVertex3d)
                {
                    if(vertex3d != null)
                        vertex3d.Erase();
                }
            }

            foreach (Point point in cadPoly._scaleData._pointArray)
            {
                using(PolylineVertex3d vertex3d = new PolylineVertex3d(point))
                {
                    bricsCadPoly.AppendVertex(vertex3d);
                }
            }

            // The result is always closed, whether or not the CadPolyLine describes an open shape.
            bricsCadPoly.Closed = true;
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadPolyLine cadPoly = cadGraphicObject as CadPolyLine;
            if (cadPoly is null)
                return;

            Polyline3d? bricsCadPoly = entity as Polyline3d;
            if (bricsCadPoly is not null)
            {
                var pointList = new List<Point>();
                int cnt = 0;

                foreach (ObjectId objectId in bricsCadPoly)
                {
                    using (PolylineVertex3d? vertex3d = transaction.GetObject(objectId, OpenMode.ForRead) as PolylineVertex3d)
                    {
                        // Ids that do not open as a PolylineVertex3d are skipped, so cnt counts
                        // only the points actually added and equals pointList.Count.
                        if (vertex3d is null)
                            continue;

                        pointList.Add(vertex3d.Position);
                        cnt++;
                    }
                }
                cadPoly._scaleData._pointArray = pointList.ToArray();
                cadPoly._scaleData._numberOfPoints = cnt;
            }
            else
            {
                Polyline? lightweightPlPoly = entity as Polyline;
                if (lightweightPlPoly is not null)
                {
                    // For example, a lightweight polyline with 4 vertices gives a 4-point array
                    // and _numberOfPoints of 4, with each Z taken from GetPoint3dAt.
                    int cnt = lightweightPlPoly.NumberOfVertices;
                    cadPoly._scaleData._pointArray = new Point[cnt];
                    cadPoly._scaleData._numberOfPoints = cnt;

                    for(int i = 0; i < cnt; i++)
                    {
                        cadPoly._scaleData._pointArray[i] = lightweightPlPoly.GetPoint3dAt(i);
                    }
                }
                else
                {
                    // Any other entity type leaves the CadPolyLine untouched, and the divide and
                    // assign steps below are skipped as well.
                    return;
                }
            }

            cadPoly.DivideScaleData(ScaleFactor);
            cadPoly.AssignScaleData();
        }
    }
}
