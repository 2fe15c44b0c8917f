// Stand-in for the SolidKit 3D library (SolidKit3D.dll, namespace SolidKit3D): the boolean operations on two closed
// shapes that part 212 uses (union, A minus B), written from its calls, with real geometry: both shapes go into
// binary space partitioning trees that clip each other. Every result triangle records which operand it came from
// (OriginId 0 = A, 1 = B) and the index of the operand's triangle it was cut from (TriangleId).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolidKit3D
{
    public struct TriangleOriginInfo
    {
        public int OriginId;
        public int TriangleId;
    }

    public class TrianglesOriginInfo
    {
        private readonly List<TriangleOriginInfo> _Items = new List<TriangleOriginInfo>();

        public int Count => _Items.Count;

        public TriangleOriginInfo this[int index]
        {
            get => _Items[index];
            set => _Items[index] = value;
        }

        internal void Clear() => _Items.Clear();
        internal void Add(TriangleOriginInfo info) => _Items.Add(info);
    }

    public class CSGOperation
    {
        public enum PositionHint
        {
            Unknown,
            OVerlappingBounds,
        }

        public enum CSGCreateResult
        {
            Success,
            Failure,
            UnexpectedResult,
        }

        public PositionHint ShapesPositionHint { get; set; }

        private List<Poly> _A, _B;

        /// <summary>Takes the two operands. Failure when one is missing, has no triangles or has corners that are no numbers.</summary>
        public CSGCreateResult Create(Shape a, Shape b)
        {
            _A = _B = null;
            if (!Usable(a) || !Usable(b)) return CSGCreateResult.Failure;
            _A = Poly.FromShape(a, 0);
            _B = Poly.FromShape(b, 1);
            if (_A.Count == 0 || _B.Count == 0) return CSGCreateResult.Failure;
            return CSGCreateResult.Success;
        }

        private static bool Usable(Shape s) =>
            s != null && s.Triangles.Count > 0 &&
            s.Points.All(p => !float.IsNaN(p.x) && !float.IsNaN(p.y) && !float.IsNaN(p.z) && !float.IsInfinity(p.x) && !float.IsInfinity(p.y) && !float.IsInfinity(p.z));

        /// <summary>A and B merged into result. False before a successful Create.</summary>
        public bool Union(Shape result, TrianglesOriginInfo toi)
        {
            if (_A == null) return false;
            var a = new Node(_A); var b = new Node(_B);
            a.ClipTo(b); b.ClipTo(a); b.Invert(); b.ClipTo(a); b.Invert();
            a.Build(b.AllPolygons());
            Fill(a.AllPolygons(), result, toi);
            return true;
        }

        /// <summary>A with B taken away, into result. False before a successful Create.</summary>
        public bool AMinusB(Shape result, TrianglesOriginInfo toi)
        {
            if (_A == null) return false;
            var a = new Node(_A); var b = new Node(_B);
            a.Invert(); a.ClipTo(b); b.ClipTo(a); b.Invert(); b.ClipTo(a); b.Invert();
            a.Build(b.AllPolygons());
            a.Invert();
            Fill(a.AllPolygons(), result, toi);
            return true;
        }

        private static void Fill(List<Poly> polys, Shape result, TrianglesOriginInfo toi)
        {
            result.Points.Clear(); result.Triangles.Clear(); toi?.Clear();
            var index = new Dictionary<(long, long, long), int>();
            int Vertex(V3 v)
            {
                var key = ((long)Math.Round(v.X * 1e6), (long)Math.Round(v.Y * 1e6), (long)Math.Round(v.Z * 1e6));
                if (!index.TryGetValue(key, out var i))
                {
                    i = result.Points.Count;
                    result.Points.Add(new Point((float)v.X, (float)v.Y, (float)v.Z));
                    index.Add(key, i);
                }
                return i;
            }
            foreach (var p in polys)
            {
                var ids = p.Verts.Select(Vertex).ToList();
                for (int i = 1; i + 1 < ids.Count; i++)
                {
                    if (ids[0] == ids[i] || ids[i] == ids[i + 1] || ids[0] == ids[i + 1]) continue;
                    result.Triangles.Add(new Triangle(ids[0], ids[i], ids[i + 1]));
                    toi?.Add(new TriangleOriginInfo { OriginId = p.Origin, TriangleId = p.Triangle });
                }
            }
        }

        private struct V3
        {
            public readonly double X, Y, Z;
            public V3(double x, double y, double z) { X = x; Y = y; Z = z; }
            public static V3 operator -(V3 a, V3 b) => new V3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
            public static V3 operator +(V3 a, V3 b) => new V3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
            public static V3 operator *(V3 a, double f) => new V3(a.X * f, a.Y * f, a.Z * f);
            public double Dot(V3 b) => X * b.X + Y * b.Y + Z * b.Z;
            public V3 Cross(V3 b) => new V3(Y * b.Z - Z * b.Y, Z * b.X - X * b.Z, X * b.Y - Y * b.X);
            public double Length => Math.Sqrt(Dot(this));
        }

        private const double Epsilon = 1e-5;

        private sealed class Plane
        {
            public V3 Normal;
            public double W;

            public Plane Flipped() => new Plane { Normal = Normal * -1, W = -W };

            private const int Coplanar = 0, Front = 1, Back = 2, Spanning = 3;

            public void Split(Poly poly, List<Poly> coplanarFront, List<Poly> coplanarBack, List<Poly> front, List<Poly> back)
            {
                int polyType = 0;
                var types = new int[poly.Verts.Count];
                for (int i = 0; i < poly.Verts.Count; i++)
                {
                    var t = Normal.Dot(poly.Verts[i]) - W;
                    types[i] = t < -Epsilon ? Back : t > Epsilon ? Front : Coplanar;
                    polyType |= types[i];
                }
                switch (polyType)
                {
                    case Coplanar:
                        (Normal.Dot(poly.Plane.Normal) > 0 ? coplanarFront : coplanarBack).Add(poly);
                        break;
                    case Front: front.Add(poly); break;
                    case Back: back.Add(poly); break;
                    default:
                        var f = new List<V3>(); var b = new List<V3>();
                        for (int i = 0; i < poly.Verts.Count; i++)
                        {
                            int j = (i + 1) % poly.Verts.Count;
                            int ti = types[i], tj = types[j];
                            V3 vi = poly.Verts[i], vj = poly.Verts[j];
                            if (ti != Back) f.Add(vi);
                            if (ti != Front) b.Add(vi);
                            if ((ti | tj) == Spanning)
                            {
                                var t = (W - Normal.Dot(vi)) / Normal.Dot(vj - vi);
                                var v = vi + (vj - vi) * t;
                                f.Add(v); b.Add(v);
                            }
                        }
                        if (f.Count >= 3) front.Add(new Poly(f, poly.Plane, poly.Origin, poly.Triangle));
                        if (b.Count >= 3) back.Add(new Poly(b, poly.Plane, poly.Origin, poly.Triangle));
                        break;
                }
            }
        }

        private sealed class Poly
        {
            public readonly List<V3> Verts;
            public readonly Plane Plane;
            public readonly int Origin, Triangle;

            public Poly(List<V3> verts, Plane plane, int origin, int triangle)
            {
                Verts = verts; Plane = plane; Origin = origin; Triangle = triangle;
            }

            public Poly Flipped()
            {
                var v = new List<V3>(Verts); v.Reverse();
                return new Poly(v, Plane.Flipped(), Origin, Triangle);
            }

            public static List<Poly> FromShape(Shape s, int origin)
            {
                var list = new List<Poly>();
                for (int i = 0; i < s.Triangles.Count; i++)
                {
                    var t = s.Triangles[i];
                    var verts = new List<V3> { ToV3(s.Points[t.A]), ToV3(s.Points[t.B]), ToV3(s.Points[t.C]) };
                    var n = (verts[1] - verts[0]).Cross(verts[2] - verts[0]);
                    var l = n.Length;
                    if (l <= 1e-12) continue; // a triangle without area has no plane
                    n = n * (1 / l);
                    list.Add(new Poly(verts, new Plane { Normal = n, W = n.Dot(verts[0]) }, origin, i));
                }
                return list;
            }

            private static V3 ToV3(Point p) => new V3(p.x, p.y, p.z);
        }

        private sealed class Node
        {
            private Plane _Plane;
            private Node _Front, _Back;
            private List<Poly> _Polygons = new List<Poly>();

            public Node(List<Poly> polygons) { Build(polygons); }
            private Node() { }

            public void Invert()
            {
                for (int i = 0; i < _Polygons.Count; i++) _Polygons[i] = _Polygons[i].Flipped();
                if (_Plane != null) _Plane = _Plane.Flipped();
                _Front?.Invert(); _Back?.Invert();
                var t = _Front; _Front = _Back; _Back = t;
            }

            public List<Poly> ClipPolygons(List<Poly> polygons)
            {
                if (_Plane == null) return new List<Poly>(polygons);
                var front = new List<Poly>(); var back = new List<Poly>();
                foreach (var p in polygons) _Plane.Split(p, front, back, front, back);
                if (_Front != null) front = _Front.ClipPolygons(front);
                back = _Back != null ? _Back.ClipPolygons(back) : new List<Poly>();
                front.AddRange(back);
                return front;
            }

            public void ClipTo(Node bsp)
            {
                _Polygons = bsp.ClipPolygons(_Polygons);
                _Front?.ClipTo(bsp); _Back?.ClipTo(bsp);
            }

            public List<Poly> AllPolygons()
            {
                var list = new List<Poly>(_Polygons);
                if (_Front != null) list.AddRange(_Front.AllPolygons());
                if (_Back != null) list.AddRange(_Back.AllPolygons());
                return list;
            }

            public void Build(List<Poly> polygons)
            {
                if (polygons.Count == 0) return;
                if (_Plane == null) _Plane = polygons[0].Plane;
                var front = new List<Poly>(); var back = new List<Poly>();
                foreach (var p in polygons) _Plane.Split(p, _Polygons, _Polygons, front, back);
                if (front.Count > 0) { if (_Front == null) _Front = new Node(); _Front.Build(front); }
                if (back.Count > 0) { if (_Back == null) _Back = new Node(); _Back.Build(back); }
            }
        }
    }
}
