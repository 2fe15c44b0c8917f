// Stand-in for VectorDraw.Professional.dll: the document tables (layers, line types, text styles, blocks, hatch
// patterns, images), the figure types with their geometry, extended data, filters and events that part 275
// (Talrovel.Core.CadApi.VectorDraw) uses, written from its calls. It is no CAD engine: figures keep their data and
// compute their extents and transformations with plain 2D arithmetic, text is measured with a fixed character
// width instead of a font, no drawing file is read (AddFromFile gives an empty block), and undo records no steps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using VectorDraw.Geometry;
using VectorDraw.Professional.ComponentModel;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Professional.ActionUtilities;

namespace VectorDraw.Professional.Constants {
    public enum VdConstFill { VdFillModeNone = 0, VdFillModeSolid = 1, VdFillModePattern = 2 }
    public enum VdConstPlineFlag { PlFlagOPEN = 0, PlFlagCLOSE = 1 }
    public enum VdConstHorJust { vdTextHorLeft = 0, vdTextHorCenter = 1, vdTextHorRight = 2, vdTextHorAlign = 3, vdTextHorMid = 4, vdTextHorFit = 5 }
    public enum VdConstVerJust { vdTextVerBaseline = 0, vdTextVerBottom = 1, vdTextVerMid = 2, vdTextVerTop = 3, VdTextVerTop = vdTextVerTop }
}

namespace VectorDraw.Professional.Utilities {
    /// <summary>Text extents without a font: every character is taken as wide as <see cref="WidthFactor"/> times
    /// the text height (about the mean advance of a sans-serif font).</summary>
    public static class TextMetrics {
        public const double WidthFactor = 0.6;
        public static double Width(string text, double height) => (text ?? "").Length * height * WidthFactor;
    }
}

namespace VectorDraw.Render {
    /// <summary>One element of a line type: a dash (positive), a gap (negative) or a dot (zero).</summary>
    public class LineTypeSegment {
        public LineTypeSegment(double dashLength) { DashLength = dashLength; }
        public double DashLength { get; }
    }

    public class LineTypeSegments : List<LineTypeSegment> {
        public void AddItem(LineTypeSegment segment) => Add(segment);
        /// <summary>The length of one repetition of the pattern.</summary>
        public double Length { get; private set; }
        public void UpdateLength() => Length = this.Sum(s => Math.Abs(s.DashLength));
    }

    public partial class vdRender {
        public vdRenderGlobalProperties GlobalProperties => layout.Document.GlobalRenderProperties;
        /// <summary>World to pixel: the view matrix, then the view centre and pixel size of this render (y downwards).</summary>
        public Matrix World2Pixelmatrix {
            get {
                var m = new Matrix(CurrentMatrix);
                m.TranslateMatrix(-ViewCenter.x, -ViewCenter.y, 0);
                m.ScaleMatrix(1 / PixelSize, -1 / PixelSize, 1);
                m.TranslateMatrix(UpperLeft.X + Width / 2.0, UpperLeft.Y + Height / 2.0, 0);
                return m;
            }
        }
    }
}

namespace VectorDraw.Professional.ComponentModel {
    /// <summary>The extended data of a figure.</summary>
    public partial class vdXProperties : IEnumerable<vdXProperty> {
        private readonly List<vdXProperty> items = new List<vdXProperty>();
        public int Count => items.Count;
        public void AddItem(vdXProperty property) => items.Add(property);
        public IEnumerator<vdXProperty> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace VectorDraw.Professional.vdObjects {
    /// <summary>An object that belongs to a document.</summary>
    public class vdObject {
        public vdDocument Document { get; private set; }
        public void SetUnRegisterDocument(vdDocument document) => Document = document;
        /// <summary>Takes the document's current settings (active layer, line type, text style).</summary>
        public virtual void setDocumentDefaults() { }
    }

    /// <summary>A named extended-data value.</summary>
    public class vdXProperty : vdPrimary {
        public string Name { get; set; }
        public object PropValue { get; set; }
    }

    public partial class vdHatchProperties {
        public vdHatchPattern HatchPattern { get; set; }
        public VdConstFill FillMode { get; set; } = VdConstFill.VdFillModeSolid;
        public double HatchScale { get; set; } = 1;
    }

    /// <summary>Which figures a selection takes: flags are -1 (any), 0 (no) or 1 (yes); empty name lists take all.</summary>
    public class vdFilterObject {
        public int Deleted { get; set; } = -1;
        public int Visible { get; set; } = -1;
        public vdStrings Layers { get; } = new vdStrings();
        public vdStrings Types { get; } = new vdStrings();
        public vdStrings LayOuts { get; } = new vdStrings();
        public bool Matches(vdFigure figure) =>
            (Deleted < 0 || figure.Deleted == (Deleted == 1)) &&
            (Visible < 0 || (figure.visibility == vdFigure.VisibilityEnum.Visible) == (Visible == 1)) &&
            (Layers.Count == 0 || (figure.Layer != null && Layers.Contains(figure.Layer.Name, StringComparer.OrdinalIgnoreCase))) &&
            (Types.Count == 0 || Types.Contains(figure.GetType().Name));
    }

    public class vdStrings : List<string> {
        public void AddItem(string item) => Add(item);
        public void RemoveAll() => Clear();
    }

    public class vdImageDef : vdPrimary {
        public string FileName { get; set; }
    }

    public partial class vdColor {
        public bool ByLayer { get => ColorFlag == ColorType.colorByLayer; set { if (value) ColorFlag = ColorType.colorByLayer; } }
        public bool ByBlock { get => ColorFlag == ColorType.colorByBlock; set { if (value) ColorFlag = ColorType.colorByBlock; } }
        public bool IsForGround { get => ColorFlag == ColorType.colorForeground; set { if (value) ColorFlag = ColorType.colorForeground; } }
        public bool ByColorIndex { get => ColorFlag == ColorType.colorIndex; set { if (value) ColorFlag = ColorType.colorIndex; } }
        public short ColorIndex { get; set; }
    }


    public partial class vdDocument {
        public delegate void AfterAddItemEventHandler(object obj);
        public delegate void AfterModifyObjectEventHandler(object sender, string propertyname);
        public delegate void ActionStartEventHandler(object sender, string actionName, ref bool cancel);
        public delegate void ActionEndEventHandler(object sender, string actionName);
        public event AfterAddItemEventHandler OnAfterAddItem;
        public event AfterModifyObjectEventHandler OnAfterModifyObject;
        public event ActionStartEventHandler ActionStart;
        public event ActionEndEventHandler ActionEnd;

        private readonly Dictionary<ulong, vdPrimary> handles = new Dictionary<ulong, vdPrimary>();
        private vdTextstyles textStyles;
        private vdLineTypes lineTypes;
        private vdBlocks blocks;
        private vdHatchPatterns hatchPatterns;
        private vdLayer activeLayer;
        private vdLineType activeLineType;
        private vdTextstyle activeTextStyle;

        public vdDocument Document => this;
        public bool EnableToolTips { get; set; }
        public bool DisableRedraw { get; set; }
        public bool FreezeActions { get; set; }
        public bool IsModified { get; set; }
        public vdTextstyles TextStyles => textStyles ?? (textStyles = new vdTextstyles(this));
        public vdLineTypes LineTypes => lineTypes ?? (lineTypes = new vdLineTypes(this));
        public vdBlocks Blocks => blocks ?? (blocks = new vdBlocks(this));
        public vdHatchPatterns HatchPatterns => hatchPatterns ?? (hatchPatterns = new vdHatchPatterns(this));
        private vdImages images;
        public vdImages Images => images ?? (images = new vdImages { Document = this });
        /// <summary>The paper layouts (the model is not among them).</summary>
        public vdLayouts LayOuts { get; } = new vdLayouts();
        public vdExternalReferences ExternalReferences { get; } = new vdExternalReferences();
        public vdLayer ActiveLayer { get => activeLayer ?? Layers.Standard; set => activeLayer = value; }
        public vdLineType ActiveLineType { get => activeLineType ?? LineTypes.FindName("ByLayer"); set => activeLineType = value; }
        public vdTextstyle ActiveTextStyle { get => activeTextStyle ?? TextStyles.Standard; set => activeTextStyle = value; }

        /// <summary>Gives an object that has no handle yet the next one and binds it to this document.</summary>
        internal void AssignHandle(vdPrimary item) {
            if (item.Document == null) item.SetUnRegisterDocument(this);
            if (item.Handle.Value != 0 && handles.ContainsKey(item.Handle.Value)) return;
            if (item.Handle.Value == 0) item.Handle = NextHandle();
            handles[item.Handle.Value] = item;
        }

        /// <summary>Finds an object of this document by handle (deleted ones too), if it is of the type asked.</summary>
        public vdObject FindFromHandle(vdHandle handle, Type type) =>
            handles.TryGetValue(handle.Value, out var found) && type.IsInstanceOfType(found) ? found : null;

        internal void RaiseAfterAddItem(object item) { IsModified = true; OnAfterAddItem?.Invoke(item); }
        internal void RaiseAfterModifyObject(object sender, string propertyName) { IsModified = true; OnAfterModifyObject?.Invoke(sender, propertyName); }
        internal void RaiseActionStart(string actionName, ref bool cancel) => ActionStart?.Invoke(this, actionName, ref cancel);
        internal void RaiseActionEnd(string actionName) => ActionEnd?.Invoke(this, actionName);

        /// <summary>Runs a command as the engine does: ActionStart, the command's work, then ActionEnd.</summary>
        public bool RunAction(string actionName, Action work) {
            bool cancel = false;
            RaiseActionStart(actionName, ref cancel);
            if (cancel) return false;
            try { work(); } finally { RaiseActionEnd(actionName); }
            return true;
        }
    }

    public partial class vdUndoHistory {
        /// <summary>Open undo groups (StoreUndoGroup(true, ..) opens one, StoreUndoGroup(false, ..) closes it).</summary>
        public int OpenGroups { get; private set; }
        public void StoreUndoGroup(bool begin, string name) {
            if (begin) OpenGroups++; else if (OpenGroups > 0) OpenGroups--;
        }
    }
}

namespace VectorDraw.Professional.vdPrimaries {
    /// <summary>An object with a handle that can be deleted and updated.</summary>
    public class vdPrimary : vdObject {
        private static long lastId;
        private bool deleted;
        public long Id { get; } = Interlocked.Increment(ref lastId);
        public vdHandle Handle { get; internal set; } = new vdHandle(0);
        /// <summary>Deleted objects stay in their collections; the document reports the change.</summary>
        public bool Deleted {
            get => deleted;
            set { if (deleted == value) return; deleted = value; Document?.RaiseAfterModifyObject(this, "Deleted"); }
        }
        public int UpdateCount { get; private set; }
        public virtual void Update() => UpdateCount++;
    }

    public partial class vdFigure : vdPrimary {
        public enum VisibilityEnum { Visible = 0, Invisible = 1 }
        public vdLayer Layer { get; set; }
        public VisibilityEnum visibility { get; set; }
        public vdLineType LineType { get; set; }
        public vdXProperties XProperties { get; private set; } = new vdXProperties();
        /// <summary>How often the view was asked to repaint the figure's area (nothing is painted here).</summary>
        public int InvalidateCount { get; private set; }
        public void Invalidate() => InvalidateCount++;
        public override void setDocumentDefaults() {
            if (Document == null) return;
            Layer = Document.ActiveLayer;
            LineType = Document.ActiveLineType;
        }
        /// <summary>Moves, turns and scales the figure's geometry; figures without geometry stay as they are.</summary>
        public virtual void Transformby(Matrix matrix) { }
        /// <summary>The simpler figures this one breaks into, or null if it does not break.</summary>
        public virtual vdEntities Explode() => null;
        /// <summary>A copy without handle, for exploding.</summary>
        internal vdFigure CopyFigure() {
            var copy = (vdFigure)MemberwiseClone();
            copy.Handle = new vdHandle(0);
            copy.XProperties = new vdXProperties();
            return copy;
        }
        protected static gPoint Tr(Matrix m, gPoint p) => m.Transform(new gPoint(p));
        protected static double ScaleOf(Matrix m) => Math.Sqrt(m.A00 * m.A00 + m.A10 * m.A10);
        protected static double AngleOf(Matrix m) => Math.Atan2(m.A10, m.A00);
    }

    public partial class vdLayer : vdPrimary {
        private vdLineType lineType;
        public vdLayer() { }
        public bool Lock { get; set; }
        public vdColor PenColor { get; set; } = new vdColor(vdColor.ColorType.colorForeground);
        public vdLineType LineType { get => lineType ?? Document?.LineTypes.FindName("Continuous"); set => lineType = value; }
        public VdConstLineWeight LineWeight { get; set; } = VdConstLineWeight.LW_DOCUMENTDEFAULT;
    }

    public partial class vdLineType : vdPrimary {
        public string Name { get; set; }
        public string Comment { get; set; }
        public LineTypeSegments Segments { get; } = new LineTypeSegments();
    }

    public partial class vdTextstyle : vdPrimary {
        public string Name { get; set; }
        /// <summary>Fixed text height; 0 lets each text set its own.</summary>
        public double Height { get; set; }
        public string FontFile { get; set; }
    }

    public class vdHatchPattern : vdPrimary {
        public string Name { get; set; }
    }

    /// <summary>A block definition: named figures that inserts show; an external reference names its drawing file.</summary>
    public class vdBlock : vdPrimary {
        private vdEntities entities;
        public string Name { get; set; }
        public vdEntities Entities => entities ?? (entities = new vdEntities(Document));
        public string ExternalReferencePath { get; set; }
        public bool IsXref => !string.IsNullOrEmpty(ExternalReferencePath);
        /// <summary>The referenced drawing once loaded; this stand-in loads none.</summary>
        public vdDocument ExternalReference { get; set; }
        public double InsUnitScale { get; set; } = 1;
    }

    public partial class vdLayout {
        public vdRender ActiveActionRender => Render;
        public vdFigure GetEntityFromPoint(Point pixel, int pickSize) => GetEntityFromPoint(pixel, pickSize, false);
    }
}

namespace VectorDraw.Professional.vdCollections {
    public partial class vdEntities {
        public bool RemoveItem(vdFigure figure) => items.Remove(figure);
    }

    public partial class vdLayers {
        private readonly vdDocument document;
        internal vdLayers(vdDocument document) { this.document = document; }
        public int Count => items.Count;
        /// <summary>The layer "0" every drawing has.</summary>
        public vdLayer Standard => FindName("0") ?? Add("0");
        public void AddItem(vdLayer layer) {
            if (document != null) document.AssignHandle(layer);
            items.Add(layer);
        }
    }

    /// <summary>A named table of a document; added items get a handle.</summary>
    public abstract partial class vdTable<T> : IEnumerable<T> where T : vdPrimary {
        protected readonly List<T> items = new List<T>();
        protected readonly vdDocument document;
        protected vdTable(vdDocument document) { this.document = document; }
        protected abstract string NameOf(T item);
        public int Count => items.Count;
        public T FindName(string name) => items.FirstOrDefault(i => string.Equals(NameOf(i), name, StringComparison.OrdinalIgnoreCase));
        public void AddItem(T item) { document.AssignHandle(item); items.Add(item); }
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class vdTextstyles : vdTable<vdTextstyle> {
        internal vdTextstyles(vdDocument document) : base(document) { }
        protected override string NameOf(vdTextstyle item) => item.Name;
        public vdTextstyle Standard => FindName("Standard") ?? Add("Standard");
        public vdTextstyle Add(string name) { var s = new vdTextstyle { Name = name }; AddItem(s); return s; }
    }

    /// <summary>The line types; every drawing has ByBlock, ByLayer and Continuous.</summary>
    public partial class vdLineTypes : vdTable<vdLineType> {
        internal vdLineTypes(vdDocument document) : base(document) {
            foreach (var name in new[] { "ByBlock", "ByLayer", "Continuous" }) AddItem(new vdLineType { Name = name });
        }
        protected override string NameOf(vdLineType item) => item.Name;
    }

    /// <summary>The hatch patterns; every drawing has SOLID.</summary>
    public partial class vdHatchPatterns : vdTable<vdHatchPattern> {
        internal vdHatchPatterns(vdDocument document) : base(document) { AddItem(new vdHatchPattern { Name = "SOLID" }); }
        protected override string NameOf(vdHatchPattern item) => item.Name;
        public vdHatchPattern Solid => FindName("SOLID");
    }

    public partial class vdBlocks : vdTable<vdBlock> {
        internal vdBlocks(vdDocument document) : base(document) { }
        protected override string NameOf(vdBlock item) => item.Name;
        /// <summary>Reads a drawing file as a block named after the file; this stand-in reads no drawing format: an
        /// existing file gives an empty block (the one of that name with checkExisting), a missing one is refused (null).</summary>
        public vdBlock AddFromFile(string fileName, bool checkExisting) {
            if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName)) return null;
            // The callers' paths are Windows paths ("Templates\\CAD\\..."): the name is the file's on every system.
            var name = System.IO.Path.GetFileNameWithoutExtension(fileName.Replace('\\', '/'));
            var block = checkExisting ? FindName(name) : null;
            if (block == null) AddItem(block = new vdBlock { Name = name });
            return block;
        }
        /// <summary>Removes the block unless an insert that is not deleted still shows it.</summary>
        public bool RemoveItem(vdBlock block) {
            var layouts = new[] { document.Model }.Concat(document.LayOuts);
            var entities = layouts.SelectMany(l => l.Entities).Concat(items.Where(b => b != block).SelectMany(b => b.Entities));
            if (entities.OfType<vdInsert>().Any(i => !i.Deleted && i.Block == block)) return false;
            return items.Remove(block);
        }
    }

    public partial class vdImages {
        private readonly List<vdImageDef> items = new List<vdImageDef>();
        public vdImageDef Add(string fileName) {
            var def = items.FirstOrDefault(d => d.FileName == fileName);
            if (def == null) items.Add(def = new vdImageDef { FileName = fileName });
            return def;
        }
    }

    public partial class vdLayouts : List<vdLayout> {
        public void AddItem(vdLayout layout) => Add(layout);
    }

    public class vdExternalReferences : List<vdDocument> {
        public bool RemoveItem(vdDocument reference) => reference != null && Remove(reference);
    }

    /// <summary>The boundary figures of one hatch loop.</summary>
    public class vdCurves : vdPrimary, IEnumerable<vdFigure> {
        private readonly List<vdFigure> items = new List<vdFigure>();
        public int Count => items.Count;
        public void AddItem(vdFigure figure) => items.Add(figure);
        public IEnumerator<vdFigure> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class vdCurvesList : List<vdCurves> {
        public void AddItem(vdCurves curves) => Add(curves);
        public void InsertAt(int index, vdCurves curves) => Insert(index, curves);
    }

    public class vdAttributes : List<vdAttrib> { }

    public partial class vdSelection : IDisposable {
        /// <summary>Selects the figures of the layouts the filter names (all layouts if none) that pass the filter.</summary>
        public void FilterSelect(vdFilterObject filter) {
            if (document == null) return;
            var layouts = new[] { document.Model }.Concat(document.LayOuts)
                .Where(l => filter.LayOuts.Count == 0 || filter.LayOuts.Contains(l.Name));
            foreach (var f in layouts.SelectMany(l => l.Entities).Where(filter.Matches)) AddItem(f);
        }
        /// <summary>Keeps only the selected figures that pass the filter.</summary>
        public void ApplyFilter(vdFilterObject filter) => items.RemoveAll(f => !filter.Matches(f));
        public void Dispose() => RemoveAll();
    }
}

namespace VectorDraw.Professional.vdFigures {
    public partial class vdLine : vdCurve {
        public gPoint StartPoint { get; set; } = new gPoint();
        public gPoint EndPoint { get; set; } = new gPoint();
        public double Length() => new linesegment(StartPoint, EndPoint).length;
        public override Box BoundingBox => Box.FromPoints(new[] { StartPoint, EndPoint });
        public override void Transformby(Matrix m) { StartPoint = Tr(m, StartPoint); EndPoint = Tr(m, EndPoint); }
    }

    public class vdInfinityLine : vdFigure {
        public gPoint BasePoint { get; set; } = new gPoint();
        public Vector Direction { get; set; } = new Vector(1, 0, 0);
        /// <summary>An endless line has no finite extent.</summary>
        public override Box BoundingBox => new Box();
    }

    public class vdPoint : vdFigure {
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public override Box BoundingBox => new Box(InsertionPoint, InsertionPoint);
        public override void Transformby(Matrix m) => InsertionPoint = Tr(m, InsertionPoint);
    }

    public partial class vdCircle : vdCurve {
        public gPoint Center { get; set; } = new gPoint();
        public double Radius { get; set; }
        public vdHatchProperties HatchProperties { get; set; }
        public override Box BoundingBox => new Box(new gPoint(Center.x - Radius, Center.y - Radius, Center.z), new gPoint(Center.x + Radius, Center.y + Radius, Center.z));
        public override void Transformby(Matrix m) { Center = Tr(m, Center); Radius *= ScaleOf(m); }
    }

    /// <summary>An arc counter-clockwise from StartAngle to EndAngle (radians).</summary>
    public class vdArc : vdCircle {
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        private gPoint At(double angle) => new gPoint(Center.x + Radius * Math.Cos(angle), Center.y + Radius * Math.Sin(angle), Center.z);
        public override Box BoundingBox {
            get {
                double sweep = EndAngle - StartAngle;
                while (sweep < 0) sweep += 2 * Math.PI;
                var points = new List<gPoint> { At(StartAngle), At(StartAngle + sweep) };
                for (int q = (int)Math.Ceiling(StartAngle / (Math.PI / 2)); q * Math.PI / 2 <= StartAngle + sweep; q++) points.Add(At(q * Math.PI / 2));
                return Box.FromPoints(points);
            }
        }
        public override void Transformby(Matrix m) { base.Transformby(m); StartAngle += AngleOf(m); EndAngle += AngleOf(m); }
    }

    /// <summary>An ellipse with its major axis along x; the lengths are the full axes.</summary>
    public partial class vdEllipse : vdCurve {
        public gPoint Center { get; set; } = new gPoint();
        public double MajorLength { get; set; }
        public double MinorLength { get; set; }
        public override Box BoundingBox => new Box(new gPoint(Center.x - MajorLength / 2, Center.y - MinorLength / 2, Center.z), new gPoint(Center.x + MajorLength / 2, Center.y + MinorLength / 2, Center.z));
        public override void Transformby(Matrix m) { Center = Tr(m, Center); MajorLength *= ScaleOf(m); MinorLength *= ScaleOf(m); }
    }

    public partial class vdPolyline : vdCurve {
        public vdPolyline() { }
        public vdPolyline(vdDocument document, Vertexes vertexes) { SetUnRegisterDocument(document); VertexList = vertexes; }
        public Vertexes VertexList { get; set; } = new Vertexes();
        public VdConstPlineFlag Flag { get; set; }
        public override Box BoundingBox => Box.FromPoints(VertexList);
        public override void Transformby(Matrix m) => VertexList = new Vertexes(VertexList.Select(v => Tr(m, v)));
        /// <summary>One line per segment (and the closing one if the polyline is closed).</summary>
        public override vdEntities Explode() {
            var lines = new List<vdFigure>();
            int n = VertexList.Count, segments = Flag == VdConstPlineFlag.PlFlagCLOSE ? n : n - 1;
            for (int i = 0; i < segments && n > 1; i++) {
                var line = new vdLine { StartPoint = new gPoint(VertexList[i]), EndPoint = new gPoint(VertexList[(i + 1) % n]), Layer = Layer, LineType = LineType, PenColor = PenColor, LineWeight = LineWeight };
                line.SetUnRegisterDocument(Document);
                lines.Add(line);
            }
            return new vdEntities(lines.ToArray());
        }
    }

    public partial class vdRect : vdFigure {
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Width { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        public override Box BoundingBox {
            get {
                double c = Math.Cos(Rotation), s = Math.Sin(Rotation);
                var corners = new[] { (0.0, 0.0), (Width, 0.0), (0.0, Height), (Width, Height) };
                return Box.FromPoints(corners.Select(p => new gPoint(InsertionPoint.x + p.Item1 * c - p.Item2 * s, InsertionPoint.y + p.Item1 * s + p.Item2 * c, InsertionPoint.z)));
            }
        }
        public override void Transformby(Matrix m) { InsertionPoint = Tr(m, InsertionPoint); Width *= ScaleOf(m); Height *= ScaleOf(m); Rotation += AngleOf(m); }
    }

    public partial class vdText {
        public vdTextstyle Style { get; set; }
        public double Height { get; set; } = 1;
        public gPoint InsertionPoint { get; set; } = new gPoint();
        /// <summary>Radians.</summary>
        public double Rotation { get; set; }
        public VdConstHorJust HorJustify { get; set; } = VdConstHorJust.vdTextHorLeft;
        public VdConstVerJust VerJustify { get; set; } = VdConstVerJust.vdTextVerBaseline;
        public override void setDocumentDefaults() {
            base.setDocumentDefaults();
            if (Document == null) return;
            Style = Document.ActiveTextStyle;
            if (Style.Height > 0) Height = Style.Height;
        }
        protected virtual void Measure(out double width, out double height) {
            width = Utilities.TextMetrics.Width(TextString, Height);
            height = Height;
        }
        /// <summary>The measured text around its insertion point, placed by the justification and turned by the rotation.</summary>
        public override Box BoundingBox {
            get {
                Measure(out double w, out double h);
                double dx = HorJustify == VdConstHorJust.vdTextHorCenter || HorJustify == VdConstHorJust.vdTextHorMid ? -w / 2 : HorJustify == VdConstHorJust.vdTextHorRight ? -w : 0;
                double dy = VerJustify == VdConstVerJust.vdTextVerTop ? -h : VerJustify == VdConstVerJust.vdTextVerMid ? -h / 2 : 0;
                double c = Math.Cos(Rotation), s = Math.Sin(Rotation);
                var corners = new[] { (dx, dy), (dx + w, dy), (dx, dy + h), (dx + w, dy + h) };
                return Box.FromPoints(corners.Select(p => new gPoint(InsertionPoint.x + p.Item1 * c - p.Item2 * s, InsertionPoint.y + p.Item1 * s + p.Item2 * c, InsertionPoint.z)));
            }
        }
        public override void Transformby(Matrix m) { InsertionPoint = Tr(m, InsertionPoint); Height *= ScaleOf(m); Rotation += AngleOf(m); }
    }

    public partial class vdMText {
        private static readonly string[] LineBreaks = { "\\P", "\r\n", "\n" };
        /// <summary>Lines break at \P or a newline; the box is as wide as the longest line.</summary>
        protected override void Measure(out double width, out double height) {
            var lines = (TextString ?? "").Split(LineBreaks, StringSplitOptions.None);
            width = lines.Max(l => Utilities.TextMetrics.Width(l, Height));
            height = lines.Length * Height;
        }
    }

    /// <summary>An attribute definition of a block: its tag and default value.</summary>
    public class vdAttribDef : vdText {
        public string TagString { get; set; }
        public string ValueString { get; set; }
    }

    /// <summary>An attribute of an insert: the tag and the value shown.</summary>
    public class vdAttrib : vdText {
        public string TagString { get; set; }
        public string ValueString { get => TextString; set => TextString = value; }
    }

    public class vdImage : vdFigure {
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Width { get; set; }
        public double Rotation { get; set; }
        public vdImageDef ImageDefinition { get; set; }
    }

    public class vdLeader : vdFigure {
        public enum DimLeaderType { StraightLeader = 0, SplineLeader = 1 }
        public Vertexes VertexList { get; set; } = new Vertexes();
        public double ArrowSize { get; set; } = 1;
        public vdMText LeaderMText { get; set; }
        public vdColor LineColor { get; set; } = new vdColor(vdColor.ColorType.colorByLayer);
        public DimLeaderType LeaderType { get; set; }
        public override Box BoundingBox => Box.FromPoints(VertexList);
        public override void Transformby(Matrix m) => VertexList = new Vertexes(VertexList.Select(v => Tr(m, v)));
    }

    public partial class vdPolyhatch : vdFigure {
        public vdCurvesList PolyCurves { get; } = new vdCurvesList();
        public vdHatchProperties HatchProperties { get; set; } = new vdHatchProperties();
        public override Box BoundingBox {
            get {
                var box = new Box();
                foreach (var f in PolyCurves.SelectMany(c => c)) box.AddBox(f.BoundingBox);
                return box;
            }
        }
    }

    /// <summary>An insert of a block: placed, scaled and turned by its insertion point, scales and rotation.</summary>
    public partial class vdInsert : vdFigure {
        public vdBlock Block { get; set; }
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Rotation { get; set; }
        public double Xscale { get; set; } = 1;
        public double Yscale { get; set; } = 1;
        public double Zscale { get; set; } = 1;
        public Vector ExtrusionVector { get; set; } = new Vector(0, 0, 1);
        public vdAttributes Attributes { get; } = new vdAttributes();

        /// <summary>Block to world: scale, then rotation about z, then the move to the insertion point.</summary>
        public Matrix ECSMatrix {
            get {
                var m = new Matrix();
                m.ScaleMatrix(Xscale, Yscale, Zscale);
                m.RotateZMatrix(Rotation);
                m.TranslateMatrix(InsertionPoint);
                return m;
            }
        }

        /// <summary>Applies the matrix after the current placement and reads insertion point, scales and rotation back.</summary>
        public override void Transformby(Matrix matrix) {
            var m = new Matrix(matrix);
            m.Multiply(ECSMatrix);
            InsertionPoint = new gPoint(m.A03, m.A13, m.A23);
            Rotation = Math.Atan2(m.A10, m.A00);
            Xscale = Math.Sqrt(m.A00 * m.A00 + m.A10 * m.A10 + m.A20 * m.A20);
            Yscale = Math.Sign(m.A00 * m.A11 - m.A01 * m.A10) * Math.Sqrt(m.A01 * m.A01 + m.A11 * m.A11 + m.A21 * m.A21);
            Zscale = Math.Sqrt(m.A02 * m.A02 + m.A12 * m.A12 + m.A22 * m.A22);
            foreach (var a in Attributes) a.Transformby(matrix);
        }

        /// <summary>One attribute for each attribute definition of the block, with its default value.</summary>
        public void CreateDefaultAttributes() {
            Attributes.Clear();
            if (Block == null) return;
            var ecs = ECSMatrix;
            foreach (var def in Block.Entities.OfType<vdAttribDef>().Where(d => !d.Deleted)) {
                var attrib = new vdAttrib { TagString = def.TagString, ValueString = def.ValueString, Style = def.Style, Height = def.Height, InsertionPoint = new gPoint(def.InsertionPoint), Rotation = def.Rotation, HorJustify = def.HorJustify, VerJustify = def.VerJustify, Layer = def.Layer };
                attrib.SetUnRegisterDocument(Document);
                attrib.Transformby(ecs);
                Attributes.Add(attrib);
            }
        }

        /// <summary>Sets the value of the attribute with the tag (any case); false if the insert has none.</summary>
        public bool SetAttribValue(string tag, string value) {
            var attrib = Attributes.FirstOrDefault(a => string.Equals(a.TagString, tag, StringComparison.OrdinalIgnoreCase));
            if (attrib == null) return false;
            attrib.ValueString = value;
            return true;
        }

        public override Box BoundingBox {
            get {
                var box = new Box();
                if (Block == null) return box;
                var ecs = ECSMatrix;
                foreach (var f in Block.Entities.Where(f => !f.Deleted && !(f is vdAttribDef))) {
                    var b = new Box(f.BoundingBox);
                    b.TransformBy(ecs);
                    box.AddBox(b);
                }
                foreach (var a in Attributes) box.AddBox(a.BoundingBox);
                return box;
            }
        }

        /// <summary>Copies of the block's figures placed as this insert shows them, and its attributes as figures.</summary>
        public override vdEntities Explode() {
            if (Block == null) return null;
            var ecs = ECSMatrix;
            var parts = new List<vdFigure>();
            foreach (var f in Block.Entities.Where(f => !f.Deleted && !(f is vdAttribDef))) {
                var copy = f.CopyFigure();
                copy.SetUnRegisterDocument(Document);
                copy.Transformby(ecs);
                parts.Add(copy);
            }
            parts.AddRange(Attributes.Select(a => a.CopyFigure()));
            return new vdEntities(parts.ToArray());
        }
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    using VectorDraw.Professional.vdObjects;

    public partial class vdCommandAction {
        private int openUndoGroups;
        /// <summary>"BEGIN" and "END" open and close an undo group; any other command undoes the last step, and as this
        /// stand-in records no steps there is none to undo.</summary>
        public bool Undo(string command) {
            switch (command) {
                case "BEGIN": openUndoGroups++; return true;
                case "END": if (openUndoGroups == 0) return false; openUndoGroups--; return true;
                default: return false;
            }
        }
    }
}
