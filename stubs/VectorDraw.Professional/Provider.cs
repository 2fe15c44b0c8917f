// Stand-in for VectorDraw.Professional.dll: the drawing settings, object snap modes, commands, save, split views and
// print members that part 069 (Talrovel.Studio.CadApi.VectorDrawProvider, its VectorDraw document) and part 220 (the
// drawing document provider) use, written from their calls.
// It is no CAD engine: settings are kept as plain values, and commands that need a user at a drawing view report
// that the user cancelled, as the interactive prompts of this stand-in do.
using System;
using System.Linq;
using VectorDraw.Professional.ActionUtilities;

namespace VectorDraw.Professional.vdObjects {
    /// <summary>The object snap modes of a document, one bit each; DISABLE switches object snap off.</summary>
    [Flags]
    public enum OsnapMode {
        NONE = 0, END = 1, MID = 2, CEN = 4, NODE = 8, QUA = 16, INTERS = 32, INS = 64, PER = 128, TANG = 256,
        NEA = 512, APPARENTINT = 1024, OSO = 2048, DISABLE = 16384
    }

    public partial class vdDocument {
        public OsnapMode osnapMode { get; set; } = OsnapMode.END | OsnapMode.MID | OsnapMode.CEN | OsnapMode.INTERS;
    }
}

namespace VectorDraw.Professional.vdObjects {
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdPrimaries;

    /// <summary>
    /// Saving: SaveAs writes a small text file that names the saved document (this stand-in reads no drawing
    /// back, see Open); a failed write is reported through GenericError and gives false.
    /// </summary>
    public partial class vdDocument {
        public delegate void GenericErrorEventHandler(object sender, string membername, string errormessage);
        public event GenericErrorEventHandler GenericError;
        public string FileName { get; set; }
        /// <summary>The file format version a save writes, e.g. "DXF2007".</summary>
        public string Version { get; set; }
        public bool BackupOnSave { get; set; } = true;
        public vdFileProperties FileProperties { get; } = new vdFileProperties();
        public vdSelections Selections { get; } = new vdSelections();

        /// <summary>The preview image stored in a drawing file; the files this stand-in writes hold none.</summary>
        public Image GetImageFromFile(string fileName) => null;

        public bool SaveAs(string fileName) {
            try {
                File.WriteAllText(fileName, "vdml stand-in document, " + Model.Entities.Count + " figures in the model\n");
            } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException) {
                GenericError?.Invoke(this, "SaveAs", e.Message);
                return false;
            }
            FileName = fileName;
            IsModified = false;
            return true;
        }
    }

    public class vdFileProperties {
        private Image previewImage;
        public bool SaveImagePreview { get; set; }
        public Image GetPreviewImage() => previewImage;
        public void SetPreviewImage(Image image) => previewImage = image;
    }

    public class vdSelections : List<vdSelection> {
        public vdSelection FindName(string name) => Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public partial class vdRenderGlobalProperties {
        [Flags]
        public enum SelectionPreviewFlags { None = 0, Highlight = 1, Dimmed = 2 }
        public SelectionPreviewFlags SelectionPreview { get; set; } = SelectionPreviewFlags.Highlight;
    }

    public partial class vdUndoHistory {
        public int ClearCount { get; private set; }
        public void Clear() => ClearCount++;
    }
}

namespace VectorDraw.Professional.vdObjects {
    using System.Collections.Generic;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdPrimaries;

    /// <summary>The drawing settings of a document, kept as plain values (lengths in drawing units).</summary>
    public partial class vdDocument {
        public double GridSpaceX { get; set; } = 10;
        public double GridSpaceY { get; set; } = 10;
        public double SnapSpaceX { get; set; } = 10;
        public double SnapSpaceY { get; set; } = 10;
        public bool OrthoMode { get; set; }
        public double LineTypeScale { get; set; } = 1;
        public bool DrawHatchBoundary { get; set; }
        public Box Limits { get; set; } = new Box(new gPoint(0, 0, 0), new gPoint(420, 297, 0));
    }

    public partial class vdRenderGlobalProperties {
        /// <summary>Grip size in pixels; 0 shows no grips.</summary>
        public int GripSize { get; set; } = 10;
        public bool PickAdd { get; set; } = true;
    }


    public partial class vdPrint {
        /// <summary>How often the layout was sent to the printer; this stand-in has no printer device.</summary>
        public int PrintedCount { get; private set; }
        public void PrintOut() => PrintedCount++;
    }
}

namespace VectorDraw.Professional.vdPrimaries {
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdObjects;

    public partial class vdLayout {
        /// <summary>The running user action of the layout; null while no command waits for input.</summary>
        public object ActiveAction { get; set; }
        public vdUndoHistory UndoHistory => Document.UndoHistory;
        public Matrix User2WorldMatrix { get; set; } = new Matrix();
        /// <summary>Sets the user coordinate system.</summary>
        public void UCS(Matrix user2World) => User2WorldMatrix = user2World;
    }

    public partial class vdFigure {
        public double LineTypeScale { get; set; } = 1;
        public bool ShowGrips { get; set; }
        /// <summary>Moves the grips of the given indices; grip 0 is the figure's base point, and moving it moves the
        /// whole figure (this stand-in keeps no other grips).</summary>
        public void MoveGripPointsAt(Int32Array indices, double dx, double dy, double dz) {
            if (!indices.Contains(0)) return;
            var move = new Matrix();
            move.TranslateMatrix(dx, dy, dz);
            Transformby(move);
        }
    }

    /// <summary>A layout split into viewports side by side (two) or in a grid (four), each with its own view.</summary>
    public partial class vdLayoutSplit {
        public enum SplitStyleEnum { TwoVerticalEqual = 0, FourEqual = 1 }
        public vdLayoutSplit(vdDocument document, string name, SplitStyleEnum style) : base(document, name) {
            SplitStyle = style;
            for (int i = 0; i < (style == SplitStyleEnum.FourEqual ? 4 : 2); i++) Entities.AddItem(new vdViewport());
        }
        public SplitStyleEnum SplitStyle { get; }
    }
}

namespace VectorDraw.Professional.vdFigures {
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdPrimaries;

    /// <summary>A view into the model; View2WorldMatrix is the inverse of World2ViewMatrix.</summary>
    public partial class vdViewport : vdFigure {
        public Matrix World2ViewMatrix { get; set; } = new Matrix();
        public Matrix World2UserMatrix { get; set; } = new Matrix();
        public Matrix View2WorldMatrix {
            get { var m = new Matrix(World2ViewMatrix); m.Invert(); return m; }
        }
        public int ZoomExtentsCount { get; private set; }
        public void ZoomExtents() => ZoomExtentsCount++;
    }

    public partial class vdDimension {
        public vdBlock UserBlock { get; set; }
    }
}

namespace VectorDraw.Professional.vdCollections {
    using System.Collections.Generic;
    using VectorDraw.Professional.vdPrimaries;

    public class Int32Array : List<int> {
        public Int32Array(int[] values) : base(values) { }
    }

    public partial class vdSelection {
        public vdSelection() { }
        public vdSelection(string name) { Name = name; }
        public string Name { get; set; }
        public vdFigure this[int index] => items[index];
        public void Add(vdFigure figure) => AddItem(figure);
    }

    public partial class vdEntities {
        public vdFigure this[int index] => items[index];
    }

    public partial class vdLayouts {
        public bool RemoveItem(vdLayout layout) => Remove(layout);
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdCollections;

    public partial class vdActionUtility {
        /// <summary>The point the user picks (from the reference point, if given); with no user, null.</summary>
        public object getUserPoint(gPoint referencePoint = null) => null;
        /// <summary>The objects the user selects; with no user, null.</summary>
        public vdSelection getUserSelection() => null;
    }
}

namespace VectorDraw.Professional.ComponentModel {
    using System;
    using VectorDraw.Professional.vdObjects;

    public partial class vdXProperties {
        /// <summary>The value of the named property; setting adds the property when it is missing.</summary>
        public object this[string name] {
            get => FindName(name)?.PropValue;
            set {
                var property = FindName(name);
                if (property == null) AddItem(new vdXProperty { Name = name, PropValue = value });
                else property.PropValue = value;
            }
        }
        public vdXProperty FindName(string name) => items.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        public bool RemoveItem(vdXProperty property) => property != null && items.Remove(property);
    }
}

namespace VectorDraw.Render {
    using System.Drawing;

    /// <summary>The drawing surface of a render; this stand-in draws on none, so a render has no graphics context.</summary>
    public class vdGraphicsContext {
        public Bitmap MemoryBitmap { get; set; }
    }

    public partial class vdRender {
        public vdGraphicsContext GraphicsContext => null;
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    using VectorDraw.Professional.vdObjects;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdPrimaries;

    /// <summary>
    /// The commands of a document. The named views keep the view state; the commands that ask the user for points or
    /// objects find no user at a drawing view and report that the user cancelled (false), after noting their name in
    /// LastUserCommand.
    /// </summary>
    public partial class vdCommandAction {
        private readonly Stack<KeyValuePair<gPoint, double>> previousViews = new Stack<KeyValuePair<gPoint, double>>();

        /// <summary>The name of the last command that asked the user for input.</summary>
        public string LastUserCommand { get; private set; }

        private bool UserCommand(string name) { LastUserCommand = name; return false; }

        /// <summary>Zooms the active layout: "E"/"A" to the extents, "S" by the factor p1 (2 shows twice as large),
        /// "W" to the window of the points p1 and p2 (with no points the user would pick them), "P" back to the view
        /// before the last zoom.</summary>
        public bool Zoom(string mode, object p1, object p2) {
            var layout = Document.ActiveLayOut;
            if (mode == "P") {
                if (previousViews.Count == 0) return false;
                var view = previousViews.Pop();
                layout.ViewCenter = view.Key; layout.ViewSize = view.Value;
                return true;
            }
            var before = new KeyValuePair<gPoint, double>(new gPoint(layout.ViewCenter), layout.ViewSize);
            switch (mode) {
                case "E": case "A": layout.ZoomExtents(); break;
                case "S": layout.ZoomScale(1.0 / Convert.ToDouble(p1)); break;
                case "W":
                    if (!(p1 is gPoint a) || !(p2 is gPoint b)) return UserCommand("ZOOMWINDOW");
                    layout.ZoomWindow(a, b); break;
                default: return false;
            }
            previousViews.Push(before);
            return true;
        }

        public int RegenCount { get; private set; }
        public void RegenAll() { RegenCount++; Document.Redraw(true); }
        /// <summary>This stand-in records no undo steps, so there is nothing to redo.</summary>
        public bool Redo() => false;
        public bool Cancel1() { LastUserCommand = null; return true; }

        /// <summary>Removes the blocks that no insert of the document uses.</summary>
        public bool CmdPurge() {
            var used = new HashSet<vdBlock>();
            foreach (var layout in new[] { Document.Model }.Concat(Document.LayOuts))
                foreach (var f in layout.Entities) if (f is vdFigures.vdInsert i && !i.Deleted && i.Block != null) used.Add(i.Block);
            foreach (var block in Document.Blocks.Where(b => !used.Contains(b)).ToList()) Document.Blocks.RemoveItem(block);
            return true;
        }

        /// <summary>Erases the selected figures; with no selection the user would pick them.</summary>
        public bool CmdErase(object selection) {
            if (!(selection is vdSelection figures)) return UserCommand("ERASE");
            foreach (var f in figures) f.Deleted = true;
            return true;
        }

        public bool CmdCopy(object selection, object basePoint, object destination) => UserCommand("COPY");
        public bool CmdMove(object selection, object basePoint, object destination) => UserCommand("MOVE");
        public bool CmdRotate(object selection, object basePoint, object angle) => UserCommand("ROTATE");
        public bool CmdMirror(object selection, object point1, object point2, object erase) => UserCommand("MIRROR");
        public bool CmdExtend(object boundaries, object figures) => UserCommand("EXTEND");
        public bool CmdStretch(object selection, object window, object basePoint, object destination) => UserCommand("STRETCH");
        public bool CmdSelect(string mode) => UserCommand("SELECT");
        public double? CmdArea() { UserCommand("AREA"); return null; }
        public bool CmdPrintDialog() => UserCommand("PRINT");
        public bool CmdWriteBlock(string path, vdSelection selection) => UserCommand("WBLOCK");
        public bool CmdXref(string fileName) => UserCommand("XREF");
        public bool CmdEditText() => UserCommand("EDITTEXT");
        public bool CmdCircleDiam() => UserCommand("CIRCLEDIAM");
        public bool CmdCircle2P() => UserCommand("CIRCLE2P");
        public bool CmdCircle3P() => UserCommand("CIRCLE3P");
        public bool CmdCircle2Tan() => UserCommand("CIRCLE2TAN");
        public bool CmdCircle3Tan() => UserCommand("CIRCLE3TAN");
        public bool CmdArcText() => UserCommand("ARCTEXT");
        public bool CmdMultiline() => UserCommand("MULTILINE");
        public bool CmdSpline() => UserCommand("SPLINE");
        public bool CmdArc() => UserCommand("ARC");
        public bool CmdCircle() => UserCommand("CIRCLE");
        public bool CmdEllipse() => UserCommand("ELLIPSE");
        public bool CmdImage() => UserCommand("IMAGE");
        public bool CmdLeader() => UserCommand("LEADER");
        public bool CmdLine() => UserCommand("LINE");
        public bool CmdMText() => UserCommand("MTEXT");
        public bool CmdPoint() => UserCommand("POINT");
        public bool CmdPolyline() => UserCommand("POLYLINE");
        public bool CmdRay() => UserCommand("RAY");
        public bool CmdXLine() => UserCommand("XLINE");
        public bool CmdRect() => UserCommand("RECT");
        public bool CmdText() => UserCommand("TEXT");
        public bool CmdArrayPolar() => UserCommand("ARRAYPOLAR");
        public bool CmdArrayRectangular() => UserCommand("ARRAYRECTANGULAR");
        public bool CmdBreak() => UserCommand("BREAK");
        public bool CmdExplode() => UserCommand("EXPLODE");
        public bool CmdFillet() => UserCommand("FILLET");
        public bool CmdChamfer() => UserCommand("CHAMFER");
        public bool CmdOffset() => UserCommand("OFFSET");
        public bool CmdRotate3D() => UserCommand("ROTATE3D");
        public bool CmdScale() => UserCommand("SCALE");
        public bool CmdSlice() => UserCommand("SLICE");
        public bool CmdTrim() => UserCommand("TRIM");
        public bool CmdJoin() => UserCommand("JOIN");
        public bool CmdSketch() => UserCommand("SKETCH");
        public bool CmdClipImage() => UserCommand("CLIPIMAGE");
        public bool CmdRevCloud() => UserCommand("REVCLOUD");
        public bool CmdDimAligned() => UserCommand("DIMALIGNED");
        public bool CmdDimAngular() => UserCommand("DIMANGULAR");
        public bool CmdDimDiameter() => UserCommand("DIMDIAMETER");
        public bool CmdDimHorizontal() => UserCommand("DIMHORIZONTAL");
        public bool CmdDimRadial() => UserCommand("DIMRADIAL");
        public bool CmdDimVertical() => UserCommand("DIMVERTICAL");
        public bool CmdDimRotated() => UserCommand("DIMROTATED");
        public bool CmdDimLinear() => UserCommand("DIMLINEAR");
        public bool CmdDimArc() => UserCommand("DIMARC");
        public bool CmdDimPolyline() => UserCommand("DIMPOLYLINE");
        public bool CmdDimContinue() => UserCommand("DIMCONTINUE");
        public bool CmdDimBaseline() => UserCommand("DIMBASELINE");
        public bool CmdOrbit() => UserCommand("ORBIT");
        public bool CmdZoomWindow() => UserCommand("ZOOMWINDOW");
        public bool CmdUcsView() => UserCommand("UCSVIEW");
        public bool CmdAttDef() => UserCommand("ATTDEF");
        public bool CmdHatch() => UserCommand("HATCH");
        public bool CmdDist() => UserCommand("DIST");
        public bool CmdAttEdit() => UserCommand("ATTEDIT");
        public bool CmdImportPdf() => UserCommand("IMPORTPDF");
        public bool CmdExportPdf() => UserCommand("EXPORTPDF");
        public bool CmdPlotPdf() => UserCommand("PLOTPDF");
        public bool CmdInsert() => UserCommand("INSERT");
        public bool CmdMakeBlock() => UserCommand("MAKEBLOCK");
        public bool CmdId() => UserCommand("ID");
        public bool CmdToBack() => UserCommand("TOBACK");
        public bool CmdToFront() => UserCommand("TOFRONT");
        public bool CmdWriteBlock() => UserCommand("WRITEBLOCK");
        public bool CmdFind() => UserCommand("FIND");
        public bool CmdBox3dUser() => UserCommand("BOX3DUSER");
        public bool CmdCone() => UserCommand("CONE");
        public bool CmdFace3d() => UserCommand("FACE3D");
        public bool CmdMesh() => UserCommand("MESH");
        public bool CmdSphereUser() => UserCommand("SPHEREUSER");
        public bool CmdTorus() => UserCommand("TORUS");
        public bool CmdCutPolyface() => UserCommand("CUTPOLYFACE");
        public bool CmdSectionClip() => UserCommand("SECTIONCLIP");
        public bool CmdThickness() => UserCommand("THICKNESS");
        public bool CmdHideEdges() => UserCommand("HIDEEDGES");
        public bool CmdRemoveFaces() => UserCommand("REMOVEFACES");
        public bool CmdVolume() => UserCommand("VOLUME");
        public bool CmdUnion() => UserCommand("UNION");
        public bool CmdIntersection() => UserCommand("INTERSECTION");
        public bool CmdSubtraction() => UserCommand("SUBTRACTION");
        public bool CmdReverseSubtraction() => UserCommand("REVERSESUBTRACTION");
        public bool CmdClipCopy() => UserCommand("CLIPCOPY");
        public bool CmdClipCut() => UserCommand("CLIPCUT");
        public bool CmdClipPaste() => UserCommand("CLIPPASTE");
        public bool CmdCopyBase() => UserCommand("COPYBASE");
        public bool CmdDivide() => UserCommand("DIVIDE");
        public bool CmdDivideToCurves() => UserCommand("DIVIDETOCURVES");
    }
}
