// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.GraphicsInterface): the drawing
// context a jig draws its transient preview into. The host's display is not rebuilt: the geometry keeps
// the lines it is given, in world coordinates, so a caller can see what would be shown.
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface {
    public class WorldDraw {
        public WorldGeometry Geometry { get; } = new WorldGeometry();
        public SubEntityTraits SubEntityTraits { get; } = new SubEntityTraits();
    }

    public class SubEntityTraits {
        public Colors.EntityColor TrueColor { get; set; }
        public short Color { get; set; }
        public DatabaseServices.ObjectId LineType { get; set; }
        public DatabaseServices.ObjectId Layer { get; set; }
        public DatabaseServices.LineWeight LineWeight { get; set; }
    }

    public class WorldGeometry {
        private readonly Stack<Matrix3d> _transforms = new Stack<Matrix3d>();
        public IList<LineSegment3d> Lines { get; } = new List<LineSegment3d>();
        private Matrix3d Current => _transforms.Count == 0 ? Matrix3d.Identity : _transforms.Peek();
        public bool PushModelTransform(Matrix3d matrix) { _transforms.Push(Current * matrix); return true; }
        public bool PopModelTransform() { if (_transforms.Count > 0) _transforms.Pop(); return true; }
        public bool WorldLine(Point3d start, Point3d end) { Lines.Add(new LineSegment3d(start.TransformBy(Current), end.TransformBy(Current))); return true; }
    }
}

namespace Teigha.Colors {
    public struct EntityColor {
        public EntityColor(byte red, byte green, byte blue) { Red = red; Green = green; Blue = blue; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
    }
}
