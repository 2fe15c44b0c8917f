// Stand-in for VectorDraw.Professional.dll: the constructors, collections and 3-D commands that part 281
// (Talrovel.Api.Upw.Ui) uses to draw a UPW model. Figures keep their geometry; nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.ActionUtilities;

namespace VectorDraw.Professional.vdObjects {
    public partial class vdHatchProperties {
        public vdHatchProperties() { }
        public vdHatchProperties(VdConstFill fillMode) { FillMode = fillMode; }
        public vdColor FillColor { get; set; }
    }

}

namespace VectorDraw.Professional.vdPrimaries {
    public partial class vdFigure {
        /// <summary>A copy without handle, bound to the given document.</summary>
        public vdFigure Clone(vdDocument document) {
            var copy = CopyFigure();
            copy.SetUnRegisterDocument(document);
            return copy;
        }
    }

    public partial class vdLayer {
        public vdLayer(vdDocument document, string name) : this(name) { SetUnRegisterDocument(document); }
    }

    public partial class vdTextstyle {
        public vdTextstyle() { }
        public vdTextstyle(vdDocument document, string name) { SetUnRegisterDocument(document); Name = name; }
    }
}

namespace VectorDraw.Professional.vdCollections {
    public partial class vdEntities {
        public void Add(vdFigure figure) => AddItem(figure);
        /// <summary>The figure added last, or null.</summary>
        public vdFigure Last => this.LastOrDefault();
    }

    public partial class vdBlocks {
        public vdBlock Add(string name) {
            var block = new vdBlock { Name = name };
            AddItem(block);
            return block;
        }
    }

    /// <summary>The outlines of a hatch.</summary>
    public class vdPolyCurves : vdCurvesList { }
}

namespace VectorDraw.Professional.vdFigures {
    public partial class vdLine {
        public vdLine() { }
        public vdLine(gPoint start, gPoint end) { StartPoint = start; EndPoint = end; }
        public vdLine(vdDocument document, gPoint start, gPoint end) : this(start, end) { SetUnRegisterDocument(document); }
    }

    public partial class vdCircle {
        public vdCircle() { }
        public vdCircle(vdDocument document, gPoint center, double radius) { SetUnRegisterDocument(document); Center = center; Radius = radius; }
        public Vector ExtrusionVector { get; set; } = new Vector(0, 0, 1);
    }

    public partial class vdEllipse {
        public vdEllipse() { }
        /// <summary>Radii, rotation of the major axis and start/end angles in radians.</summary>
        public vdEllipse(vdDocument document, gPoint center, double majorRadius, double minorRadius, double rotation, double startAngle, double endAngle) {
            SetUnRegisterDocument(document);
            Center = center; MajorLength = 2 * majorRadius; MinorLength = 2 * minorRadius;
            Rotation = rotation; StartAngle = startAngle; EndAngle = endAngle;
        }
        public double Rotation { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; } = 2 * Math.PI;
    }

    public partial class vdRect {
        public vdRect() { }
        public vdRect(vdDocument document, gPoint insertionPoint, double width, double height, double rotation) {
            SetUnRegisterDocument(document);
            InsertionPoint = insertionPoint; Width = width; Height = height; Rotation = rotation;
        }
        public vdHatchProperties HatchProperties { get; set; }
        public Vector ExtrusionVector { get; set; } = new Vector(0, 0, 1);
    }

    public partial class vdText {
        public vdText() { }
        public vdText(vdDocument document, string text, gPoint insertionPoint, double height) {
            SetUnRegisterDocument(document);
            TextString = text; InsertionPoint = insertionPoint; Height = height;
        }
        public Vector ExtrusionVector { get; set; } = new Vector(0, 0, 1);
    }

    public partial class vdPolyhatch {
        public vdPolyhatch() { }
        public vdPolyhatch(vdDocument document, vdPolyCurves polyCurves, vdColor fillColor, bool solid) {
            SetUnRegisterDocument(document);
            PolyCurves.AddRange(polyCurves);
            HatchProperties = new vdHatchProperties(solid ? VdConstFill.VdFillModeSolid : HatchProperties.FillMode) { FillColor = fillColor };
        }
    }

    public partial class vdInsert {
        public vdInsert() { }
        public vdInsert(vdDocument document, vdBlock block, gPoint insertionPoint, double rotation, double xScale, double yScale, double zScale) {
            SetUnRegisterDocument(document);
            Block = block; InsertionPoint = insertionPoint; Rotation = rotation; Xscale = xScale; Yscale = yScale; Zscale = zScale;
        }
    }

    /// <summary>A mesh: vertices and faces, each face listing 1-based vertex numbers and ending with -1.</summary>
    public class vdPolyface : vdFigure {
        public vdPolyface() { }
        public vdPolyface(vdDocument document) { SetUnRegisterDocument(document); }
        public gPoints VertexList { get; } = new gPoints();
        public List<int> FaceList { get; } = new List<int>();
        public override Box BoundingBox => Box.FromPoints(VertexList);
        public override void Transformby(Matrix m) { for (int i = 0; i < VertexList.Count; i++) VertexList[i] = Tr(m, VertexList[i]); }
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    using VectorDraw.Professional.vdObjects;

    public partial class vdCommandAction {
        internal vdDocument Document { get; set; }

        /// <summary>Adds a sphere mesh (segments around, rings from pole to pole) to the active layout.</summary>
        public bool CmdSphere(gPoint center, double radius, int segments, int rings) {
            var sphere = new vdPolyface(Document);
            for (int r = 0; r <= rings; r++) {
                double phi = Math.PI * r / rings;
                for (int s = 0; s < segments; s++) {
                    double theta = 2 * Math.PI * s / segments;
                    sphere.VertexList.Add(new gPoint(center.x + radius * Math.Sin(phi) * Math.Cos(theta),
                        center.y + radius * Math.Sin(phi) * Math.Sin(theta), center.z + radius * Math.Cos(phi)));
                }
            }
            for (int r = 0; r < rings; r++)
                for (int s = 0; s < segments; s++) {
                    int a = r * segments + s + 1, b = r * segments + (s + 1) % segments + 1;
                    sphere.FaceList.AddRange(new[] { a, b, b + segments, a + segments, -1 });
                }
            Document.ActionLayout.Entities.AddItem(sphere);
            return true;
        }

        /// <summary>Adds a box (corner, sizes along x, y and z, turned about z) as a mesh to the active layout.</summary>
        public bool CmdBox3d(gPoint corner, double length, double width, double height, double rotation) {
            var box = new vdPolyface(Document);
            var turn = new Matrix();
            turn.RotateZMatrix(rotation);
            turn.TranslateMatrix(corner);
            foreach (var z in new[] { 0, height })
                foreach (var (x, y) in new[] { (0.0, 0.0), (length, 0.0), (length, width), (0.0, width) })
                    box.VertexList.Add(turn.Transform(new gPoint(x, y, z)));
            box.FaceList.AddRange(new[] { 1, 2, 3, 4, -1, 5, 6, 7, 8, -1, 1, 2, 6, 5, -1, 2, 3, 7, 6, -1, 3, 4, 8, 7, -1, 4, 1, 5, 8, -1 });
            Document.ActionLayout.Entities.AddItem(box);
            return true;
        }
    }
}
