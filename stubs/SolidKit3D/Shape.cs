// Stand-in for the SolidKit 3D library (SolidKit3D.dll, namespace SolidKit3D): the triangle shape that part 212 builds,
// places and combines, written from its calls, with real geometry (extruded polygons, boxes, cones, cylinders,
// spheres, tori; normals; a closed-surface check; sorting triangles by an attribute).
using System;
using System.Collections.Generic;
using System.Linq;
using SolidKit;

namespace SolidKit3D
{
    public struct Triangle
    {
        public int A, B, C;
        public Triangle(int a, int b, int c) { A = a; B = b; C = c; }
    }

    public enum NormalMapping
    {
        /// <summary>One normal per corner of every triangle (three per triangle), the triangle's own normal.</summary>
        PerVertexAndTriangle,
    }

    /// <summary>A closed surface of triangles; a triangle's corners run counter-clockwise seen from outside.</summary>
    public class Shape
    {
        public List<Point> Points { get; } = new List<Point>();
        public List<Triangle> Triangles { get; } = new List<Triangle>();

        public class TriangleGroup
        {
            public int GroupId { get; set; }
            /// <summary>The first triangle of the group.</summary>
            public int StartIndex { get; set; }
            /// <summary>One past the last triangle of the group.</summary>
            public int EndIndex { get; set; }
        }

        public class TriangleGroups : List<TriangleGroup>
        {
        }

        public Shape Clone()
        {
            var s = new Shape();
            s.Points.AddRange(Points);
            s.Triangles.AddRange(Triangles);
            return s;
        }

        public void Transform(ref Matrix4x4f matrix)
        {
            for (int i = 0; i < Points.Count; i++) Points[i] = matrix.TransformPoint(Points[i]);
        }

        private static double[] Sub(Point a, Point b) => new double[] { a.x - b.x, a.y - b.y, a.z - b.z };
        private static double[] Cross(double[] u, double[] v) => new[] { u[1] * v[2] - u[2] * v[1], u[2] * v[0] - u[0] * v[2], u[0] * v[1] - u[1] * v[0] };
        private static double Len(double[] v) => Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);

        /// <summary>Twice the area vector of triangle i (normal times double area).</summary>
        private double[] AreaVector(int i)
        {
            var t = Triangles[i];
            return Cross(Sub(Points[t.B], Points[t.A]), Sub(Points[t.C], Points[t.A]));
        }

        public void CalculateNormals(VectorList normals, NormalMapping mapping)
        {
            normals.Clear();
            for (int i = 0; i < Triangles.Count; i++)
            {
                var n = AreaVector(i); var l = Len(n);
                var v = l > 0 ? new Vector((float)(n[0] / l), (float)(n[1] / l), (float)(n[2] / l)) : new Vector();
                normals.Add(v); normals.Add(v); normals.Add(v);
            }
        }

        /// <summary>The volume enclosed (positive when the triangles face outward).</summary>
        public double Volume
        {
            get
            {
                double v = 0;
                foreach (var t in Triangles)
                {
                    Point a = Points[t.A], b = Points[t.B], c = Points[t.C];
                    v += (double)a.x * (b.y * (double)c.z - b.z * (double)c.y) - (double)a.y * (b.x * (double)c.z - b.z * (double)c.x) + (double)a.z * (b.x * (double)c.y - b.y * (double)c.x);
                }
                return v / 6.0;
            }
        }

        /// <summary>
        /// True when the shape has triangles, every corner index is valid, the surface is closed (the area vectors of
        /// all triangles add up to nothing) and it encloses a positive volume.
        /// </summary>
        public bool HasValidTopology
        {
            get
            {
                if (Triangles.Count == 0) return false;
                if (Triangles.Any(t => t.A < 0 || t.B < 0 || t.C < 0 || t.A >= Points.Count || t.B >= Points.Count || t.C >= Points.Count)) return false;
                double sx = 0, sy = 0, sz = 0, total = 0;
                for (int i = 0; i < Triangles.Count; i++)
                {
                    var n = AreaVector(i);
                    sx += n[0]; sy += n[1]; sz += n[2]; total += Len(n);
                }
                return Math.Sqrt(sx * sx + sy * sy + sz * sz) <= 1e-4 * total && Volume > 0;
            }
        }

        /// <summary>
        /// Removes the triangles whose corners lie on one line (no area), keeping attributes (one per triangle) in
        /// step. False when attributes does not hold one entry per triangle.
        /// </summary>
        public bool ReduceCollinearTriangles(IntList attributes)
        {
            if (attributes == null || attributes.Count != Triangles.Count) return false;
            double total = 0;
            for (int i = 0; i < Triangles.Count; i++) total += Len(AreaVector(i));
            var eps = 1e-9 * Math.Max(total, 1e-12);
            for (int i = Triangles.Count - 1; i >= 0; i--)
            {
                if (Len(AreaVector(i)) <= eps)
                {
                    Triangles.RemoveAt(i);
                    attributes.RemoveAt(i);
                }
            }
            return true;
        }

        /// <summary>Orders the triangles by their attribute (stable) and lists one group per attribute value.</summary>
        public void SortTrianglesByAttributes(IntList attributes, TriangleGroups groups)
        {
            var order = Enumerable.Range(0, Triangles.Count).OrderBy(i => attributes[i]).ToList();
            var tris = order.Select(i => Triangles[i]).ToList();
            var attrs = order.Select(i => attributes[i]).ToList();
            Triangles.Clear(); Triangles.AddRange(tris);
            groups.Clear();
            for (int i = 0; i < attrs.Count; i++)
            {
                attributes[i] = attrs[i];
                if (groups.Count == 0 || groups[groups.Count - 1].GroupId != attrs[i])
                {
                    groups.Add(new TriangleGroup { GroupId = attrs[i], StartIndex = i, EndIndex = i + 1 });
                }
                else
                {
                    groups[groups.Count - 1].EndIndex = i + 1;
                }
            }
        }

        // ---- creation ----

        private int Add(float x, float y, float z) { Points.Add(new Point(x, y, z)); return Points.Count - 1; }

        private void Quad(int a, int b, int c, int d) { Triangles.Add(new Triangle(a, b, c)); Triangles.Add(new Triangle(a, c, d)); }

        /// <summary>Turns every triangle round when the shape's volume is negative, so all face outward.</summary>
        private Shape Outward()
        {
            if (Volume < 0)
            {
                for (int i = 0; i < Triangles.Count; i++) Triangles[i] = new Triangle(Triangles[i].A, Triangles[i].C, Triangles[i].B);
            }
            return this;
        }

        /// <summary>
        /// The polygon (X/Y of the points; Z is not read) extruded by depth along its own normal: from z = 0 up to
        /// z = depth for a counter-clockwise outline, down to z = -depth for a clockwise one (the callers shift a
        /// clockwise roof cut-out the other way for this). Null when the outline has fewer than three distinct
        /// corners, no area, or crosses itself.
        /// </summary>
        public static Shape CreatePolygon(Point[] points, float depth)
        {
            var pts = new List<Point>();
            foreach (var p in points)
            {
                if (pts.Count == 0 || Math.Abs(pts[pts.Count - 1].x - p.x) > 1e-7f || Math.Abs(pts[pts.Count - 1].y - p.y) > 1e-7f) pts.Add(p);
            }
            if (pts.Count > 1 && Math.Abs(pts[0].x - pts[pts.Count - 1].x) <= 1e-7f && Math.Abs(pts[0].y - pts[pts.Count - 1].y) <= 1e-7f) pts.RemoveAt(pts.Count - 1);
            if (pts.Count < 3 || depth == 0) return null;

            double area = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                var a = pts[i]; var b = pts[(i + 1) % pts.Count];
                area += (double)a.x * b.y - (double)b.x * a.y;
            }
            if (Math.Abs(area) < 1e-12) return null;
            var top = area > 0 ? depth : -depth;
            if (area < 0) pts.Reverse();

            var ears = Triangulate(pts);
            if (ears == null) return null;

            var s = new Shape();
            int n = pts.Count;
            for (int i = 0; i < n; i++) s.Add(pts[i].x, pts[i].y, 0);
            for (int i = 0; i < n; i++) s.Add(pts[i].x, pts[i].y, top);
            foreach (var t in ears)
            {
                s.Triangles.Add(new Triangle(t.A, t.C, t.B));
                s.Triangles.Add(new Triangle(t.A + n, t.B + n, t.C + n));
            }
            for (int i = 0; i < n; i++)
            {
                int j = (i + 1) % n;
                s.Quad(i, j, j + n, i + n);
            }
            return s.Outward();
        }

        /// <summary>Ear clipping of a counter-clockwise outline; null when no ear is left (the outline crosses itself).</summary>
        private static List<Triangle> Triangulate(List<Point> pts)
        {
            var idx = Enumerable.Range(0, pts.Count).ToList();
            var result = new List<Triangle>();
            double Cr(Point o, Point a, Point b) => ((double)a.x - o.x) * ((double)b.y - o.y) - ((double)a.y - o.y) * ((double)b.x - o.x);
            while (idx.Count > 3)
            {
                bool found = false;
                for (int k = 0; k < idx.Count; k++)
                {
                    int ip = idx[(k + idx.Count - 1) % idx.Count], ic = idx[k], inx = idx[(k + 1) % idx.Count];
                    Point a = pts[ip], b = pts[ic], c = pts[inx];
                    if (Cr(a, b, c) <= 1e-12) continue; // reflex or flat corner
                    bool inside = false;
                    foreach (var o in idx)
                    {
                        if (o == ip || o == ic || o == inx) continue;
                        var p = pts[o];
                        if (Cr(a, b, p) >= 0 && Cr(b, c, p) >= 0 && Cr(c, a, p) >= 0) { inside = true; break; }
                    }
                    if (inside) continue;
                    result.Add(new Triangle(ip, ic, inx));
                    idx.RemoveAt(k);
                    found = true;
                    break;
                }
                if (!found)
                {
                    // only flat corners may be left: drop one, else the outline crosses itself
                    int flat = -1;
                    for (int k = 0; k < idx.Count && flat < 0; k++)
                        if (Math.Abs(Cr(pts[idx[(k + idx.Count - 1) % idx.Count]], pts[idx[k]], pts[idx[(k + 1) % idx.Count]])) <= 1e-12) flat = k;
                    if (flat < 0) return null;
                    idx.RemoveAt(flat);
                }
            }
            if (Cr(pts[idx[0]], pts[idx[1]], pts[idx[2]]) > 1e-12) result.Add(new Triangle(idx[0], idx[1], idx[2]));
            return result.Count > 0 ? result : null;
        }

        /// <summary>A box of the given size, centred on the origin.</summary>
        public static Shape CreateBox(float width, float height, float depth) =>
            CreateBox(new Point(-width / 2, -height / 2, -depth / 2), new Point(width / 2, height / 2, depth / 2));

        /// <summary>The axis-parallel box between two opposite corners.</summary>
        public static Shape CreateBox(Point p1, Point p2)
        {
            float x0 = Math.Min(p1.x, p2.x), x1 = Math.Max(p1.x, p2.x), y0 = Math.Min(p1.y, p2.y), y1 = Math.Max(p1.y, p2.y), z0 = Math.Min(p1.z, p2.z);
            var s = CreatePolygon(new[] { new Point(x0, y0, 0), new Point(x1, y0, 0), new Point(x1, y1, 0), new Point(x0, y1, 0) }, Math.Abs(p2.z - p1.z));
            if (s == null) return null;
            for (int i = 0; i < s.Points.Count; i++) s.Points[i] = new Point(s.Points[i].x, s.Points[i].y, s.Points[i].z + z0);
            return s;
        }

        /// <summary>A cone (frustum) along +Z from z = 0 to height; open leaves out the two end discs.</summary>
        public static Shape CreateCone(float height, float bottomRadius, float upperRadius, int divisionCount = 24, bool open = false)
        {
            var s = new Shape();
            int n = Math.Max(3, divisionCount);
            for (int i = 0; i < n; i++)
            {
                var a = 2 * Math.PI * i / n;
                s.Add((float)(bottomRadius * Math.Cos(a)), (float)(bottomRadius * Math.Sin(a)), 0);
                s.Add((float)(upperRadius * Math.Cos(a)), (float)(upperRadius * Math.Sin(a)), height);
            }
            for (int i = 0; i < n; i++)
            {
                int j = (i + 1) % n;
                s.Quad(2 * i, 2 * j, 2 * j + 1, 2 * i + 1);
            }
            if (!open)
            {
                int cb = s.Add(0, 0, 0), ct = s.Add(0, 0, height);
                for (int i = 0; i < n; i++)
                {
                    int j = (i + 1) % n;
                    s.Triangles.Add(new Triangle(cb, 2 * j, 2 * i));
                    s.Triangles.Add(new Triangle(ct, 2 * i + 1, 2 * j + 1));
                }
            }
            return s.Outward();
        }

        public static Shape CreateCylinder(float height, float radius, int divisionCount = 24, bool open = false) =>
            CreateCone(height, radius, radius, divisionCount, open);

        /// <summary>A sphere round the origin.</summary>
        public static Shape CreateSphere(float radius, int stacks = 12, int slices = 24)
        {
            var s = new Shape();
            stacks = Math.Max(2, stacks); slices = Math.Max(3, slices);
            int south = s.Add(0, 0, -radius);
            for (int i = 1; i < stacks; i++)
            {
                var phi = Math.PI * i / stacks - Math.PI / 2;
                for (int j = 0; j < slices; j++)
                {
                    var th = 2 * Math.PI * j / slices;
                    s.Add((float)(radius * Math.Cos(phi) * Math.Cos(th)), (float)(radius * Math.Cos(phi) * Math.Sin(th)), (float)(radius * Math.Sin(phi)));
                }
            }
            int north = s.Add(0, 0, radius);
            int V(int ring, int j) => 1 + ring * slices + (j % slices);
            for (int j = 0; j < slices; j++)
            {
                s.Triangles.Add(new Triangle(south, V(0, j + 1), V(0, j)));
                s.Triangles.Add(new Triangle(north, V(stacks - 2, j), V(stacks - 2, j + 1)));
                for (int r = 0; r < stacks - 2; r++) s.Quad(V(r, j), V(r, j + 1), V(r + 1, j + 1), V(r + 1, j));
            }
            return s.Outward();
        }

        /// <summary>
        /// A torus round the Z axis. With a springShift the tube rises by that much over one turn (a spring) and its
        /// two ends are closed by discs unless open.
        /// </summary>
        public static Shape CreateTorus(float majorRadius, float minorRadius, int majorSlices = 24, int minorSlices = 12, float springShift = 0, bool open = false)
        {
            var s = new Shape();
            majorSlices = Math.Max(3, majorSlices); minorSlices = Math.Max(3, minorSlices);
            bool ring = springShift == 0;
            int rings = ring ? majorSlices : majorSlices + 1;
            for (int i = 0; i < rings; i++)
            {
                var u = 2 * Math.PI * i / majorSlices;
                var z0 = springShift * i / majorSlices;
                for (int j = 0; j < minorSlices; j++)
                {
                    var v = 2 * Math.PI * j / minorSlices;
                    var r = majorRadius + minorRadius * Math.Cos(v);
                    s.Add((float)(r * Math.Cos(u)), (float)(r * Math.Sin(u)), (float)(z0 + minorRadius * Math.Sin(v)));
                }
            }
            int V(int i, int j) => (i % rings) * minorSlices + (j % minorSlices);
            for (int i = 0; i < (ring ? rings : rings - 1); i++)
                for (int j = 0; j < minorSlices; j++)
                    s.Quad(V(i, j), V(i + 1, j), V(i + 1, j + 1), V(i, j + 1));
            if (!ring && !open)
            {
                for (int j = 1; j < minorSlices - 1; j++)
                {
                    s.Triangles.Add(new Triangle(V(0, 0), V(0, j), V(0, j + 1)));
                    s.Triangles.Add(new Triangle(V(rings - 1, 0), V(rings - 1, j + 1), V(rings - 1, j)));
                }
            }
            return s.Outward();
        }
    }
}
