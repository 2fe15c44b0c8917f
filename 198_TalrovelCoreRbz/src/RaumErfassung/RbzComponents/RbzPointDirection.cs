/*
 * Records where a line meets a room side: the point, the side, the line's layer and handle, and
 * OutDirection, the vector from that point to a given end point. When the end point coincides with
 * the intersection within PointTolerance, HasDirection is false and OutDirection is the zero
 * vector.
 */
using System;
using Talrovel.Core.CadApi;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzPointDirection:RbzBase
    {
        private readonly Vector3d dz;
        public RbzPointDirection(InterSectionPoint intersectionPoint, Point3d endPoint, string layer, string cadLineHandle)
        {
            Point = intersectionPoint.Point;
            Side = intersectionPoint.Side;
            Layer = layer;
            CadLineHandle = cadLineHandle;
            if (Point.IsEqualTo(endPoint,RbzBase.PointTolerance))
            {
                HasDirection=false;
                dz=new Vector3d();
                return;
            }
            var se = new LineSegment3d(Point, endPoint);
            var seLength = se.Length;
            // Direction is a unit vector, so scaling it by the length spans the whole way from
            // Point to endPoint. For example, (0,5,0) to (-5,5,0) gives (-5,0,0).
            dz = se.Direction * seLength;
            HasDirection = true;
        }

        public string CadLineHandle { get; set; }
        public Point3d Point { get;  }
        public RbzSide Side { get; }
        public Vector3d OutDirection
        {
            get { return dz; }
        }
        public string Layer { get; }
        public bool HasDirection { get; }

        public override void RemoveFromDrawing(IDrawing cadDocument)
        {
            throw new NotImplementedException();
        }
    }

   
}
