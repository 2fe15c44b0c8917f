// Stand-in for VectorDraw.Geometry.dll: the point/vector arithmetic, box measures and point list that
// part 070 (Talrovel.Core.CadCtrl) uses, written from its calls, with real arithmetic.
using System;
using System.Collections.Generic;

namespace VectorDraw.Geometry {
    public partial class gPoint {
        public gPoint(double x, double y) : this(x, y, 0) { }
        public static gPoint operator +(gPoint a, gPoint b) => new gPoint(a.x + b.x, a.y + b.y, a.z + b.z);
        public static gPoint operator -(gPoint a, gPoint b) => new gPoint(a.x - b.x, a.y - b.y, a.z - b.z);
        public static gPoint operator *(gPoint a, double f) => new gPoint(a.x * f, a.y * f, a.z * f);
    }

    public partial class Vector {
        /// <summary>The unit direction from <paramref name="from"/> to <paramref name="to"/> (zero if they coincide).</summary>
        public Vector(gPoint from, gPoint to) {
            double dx = to.x - from.x, dy = to.y - from.y, dz = to.z - from.z;
            double len = Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (len > 0) { x = dx / len; y = dy / len; z = dz / len; }
        }
        public static Vector operator *(Vector v, double f) => new Vector(v.x * f, v.y * f, v.z * f);
    }

    public partial class Box {
        public double Left => Min.x;
        public double Top => Max.y;
        public double Width => Max.x - Min.x;
        public double Height => Max.y - Min.y;
        /// <summary>A box that encloses no extent (no points, or a single point).</summary>
        public bool IsEmpty => Width <= 0 && Height <= 0 && Max.z - Min.z <= 0;
        public gPoint MidPoint => new gPoint((Min.x + Max.x) / 2, (Min.y + Max.y) / 2, (Min.z + Max.z) / 2);
        /// <summary>Transforms the eight corners and makes the box enclose them.</summary>
        public void TransformBy(Matrix m) {
            var xs = new[] { Min.x, Max.x }; var ys = new[] { Min.y, Max.y }; var zs = new[] { Min.z, Max.z };
            gPoint lo = null, hi = null;
            foreach (var cx in xs) foreach (var cy in ys) foreach (var cz in zs) {
                var p = m.Transform(new gPoint(cx, cy, cz));
                if (lo == null) { lo = new gPoint(p); hi = new gPoint(p); continue; }
                lo.x = Math.Min(lo.x, p.x); lo.y = Math.Min(lo.y, p.y); lo.z = Math.Min(lo.z, p.z);
                hi.x = Math.Max(hi.x, p.x); hi.y = Math.Max(hi.y, p.y); hi.z = Math.Max(hi.z, p.z);
            }
            Min = lo; Max = hi;
        }
        /// <summary>Grows the box to enclose another (an empty box takes the other's extent).</summary>
        public void AddBox(Box other) {
            if (other == null || other.IsEmpty) return;
            if (IsEmpty) { Min = new gPoint(other.Min); Max = new gPoint(other.Max); return; }
            Min = new gPoint(Math.Min(Min.x, other.Min.x), Math.Min(Min.y, other.Min.y), Math.Min(Min.z, other.Min.z));
            Max = new gPoint(Math.Max(Max.x, other.Max.x), Math.Max(Max.y, other.Max.y), Math.Max(Max.z, other.Max.z));
        }
    }

    /// <summary>A list of points.</summary>
    public partial class gPoints : List<gPoint>, IDisposable {
        public void Dispose() => Clear();
        public gPoints() { }
        public gPoints(int capacity) : base(capacity) { }
    }

    public class linesegment {
        private readonly gPoint p1, p2;
        public linesegment(gPoint start, gPoint end) { p1 = start; p2 = end; }
        public double length => Math.Sqrt((p2.x - p1.x) * (p2.x - p1.x) + (p2.y - p1.y) * (p2.y - p1.y) + (p2.z - p1.z) * (p2.z - p1.z));
    }
}
