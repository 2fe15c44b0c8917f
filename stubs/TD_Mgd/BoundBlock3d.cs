// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Geometry): the 3d bounding block,
// kept as its minimum and maximum corner, with the members the callers use.
using System;

namespace Teigha.Geometry {
    public class BoundBlock3d {
        private Point3d _min, _max;

        public BoundBlock3d(Point3d basePoint, Vector3d dir1, Vector3d dir2, Vector3d dir3) {
            _min = _max = basePoint;
            foreach (var corner in new[] { basePoint + dir1, basePoint + dir2, basePoint + dir3, basePoint + dir1 + dir2,
                                           basePoint + dir1 + dir3, basePoint + dir2 + dir3, basePoint + dir1 + dir2 + dir3 })
                Extend(corner);
        }

        public bool IsBox { get; set; }

        public BoundBlock3d Extend(Point3d point) {
            _min = new Point3d(Math.Min(_min.X, point.X), Math.Min(_min.Y, point.Y), Math.Min(_min.Z, point.Z));
            _max = new Point3d(Math.Max(_max.X, point.X), Math.Max(_max.Y, point.Y), Math.Max(_max.Z, point.Z));
            return this;
        }

        public Point3d GetMinimumPoint() => _min;
        public Point3d GetMaximumPoint() => _max;
    }
}
