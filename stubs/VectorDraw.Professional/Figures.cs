// Stand-in for VectorDraw.Professional.dll: the figures, colours, layers, selections, section clips and the
// document/layout view members that part 070 (Talrovel.Core.CadCtrl) uses. The document holds the figures added
// to its layouts and finds them by handle; it draws nothing: Redraw, zooms and views only keep the view state,
// and the interactive user prompts (ActionUtility) report that the user cancelled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Actions {
    /// <summary>
    /// Keeps the document, layout, figure, colour, layer, selection and section-clip state as plain
    /// objects. Layouts hold their figures in list order. The document keeps one grip selection,
    /// which SetGripSelection empties and refills before it raises GripSelectionModified. Zoom
    /// calls only change a layout's ViewCenter and ViewSize. Nothing here draws or reads user
    /// input.
    /// </summary>
    public enum StatusCode { Normal = 0, Cancel = 1, Error = 2 }
}

namespace VectorDraw.Professional.Constants {
    /// <summary>Line weights in hundredths of a millimetre.</summary>
    public enum VdConstLineWeight {
        LW_DOCUMENTDEFAULT = -3, LW_BYBLOCK = -2, LW_BYLAYER = -1,
        LW_000 = 0, LW_005 = 5, LW_009 = 9, LW_013 = 13, LW_015 = 15, LW_018 = 18, LW_020 = 20, LW_025 = 25,
        LW_030 = 30, LW_035 = 35, LW_040 = 40, LW_050 = 50, LW_053 = 53, LW_060 = 60, LW_070 = 70, LW_080 = 80,
        LW_090 = 90, LW_100 = 100, LW_106 = 106, LW_120 = 120, LW_140 = 140, LW_158 = 158, LW_200 = 200, LW_211 = 211,
        DOCUMENTDEFAULT = LW_DOCUMENTDEFAULT, ByBlock = LW_BYBLOCK, ByLayer = LW_BYLAYER, Zero = LW_000,
        LW005 = 5, LW009 = 9, LW013 = 13, LW015 = 15, LW018 = 18, LW020 = 20, LW025 = 25, LW030 = 30, LW035 = 35, LW040 = 40,
        LW050 = 50, LW053 = 53, LW060 = 60, LW070 = 70, LW080 = 80, LW090 = 90, LW100 = 100, LW106 = 106, LW120 = 120,
        LW140 = 140, LW158 = 158, LW200 = 200, LW211 = 211,
        WT060 = 60, LW_60 = 60, LW_20 = 20, LW_40 = 40
    }
}

namespace VectorDraw.Professional.vdObjects {
    public class vdHandle {
        public vdHandle(string handle) { Value = ulong.Parse(handle, NumberStyles.HexNumber, CultureInfo.InvariantCulture); }
        public vdHandle(ulong value) { Value = value; }
        public ulong Value { get; }
        public string ToStringValue() => Value.ToString("X", CultureInfo.InvariantCulture);
        public override bool Equals(object obj) => obj is vdHandle h && h.Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
    }

    public partial class vdColor {
        public enum ColorType { colorByLayer = 0, colorByBlock = 1, colorFixed = 2, colorIndex = 3, colorForeground = 4, ByLayer = colorByLayer, ByBlock = colorByBlock }
        public vdColor(ColorType type) { ColorFlag = type; AlphaBlending = 255; }
        public vdColor(Color color) : this(color, color.A) { }
        public vdColor(Color color, byte alphaBlending) { SystemColor = color; AlphaBlending = alphaBlending; ColorFlag = ColorType.colorFixed; }
        private Color systemColor;
        /// <summary>Setting a system colour makes the colour fixed.</summary>
        public Color SystemColor { get => systemColor; set { systemColor = value; ColorFlag = ColorType.colorFixed; } }
        public byte AlphaBlending { get; }
        public ColorType ColorFlag { get; set; }
        public Color AsSystemColor() => SystemColor;
        /// <summary>Makes the colour the fixed colour of these red, green and blue parts.</summary>
        public void FromRGB(byte red, byte green, byte blue) => SystemColor = Color.FromArgb(red, green, blue);
    }

    /// <summary>A named clipping plane through OriginPoint facing Direction.</summary>
    public class vdSectionClip {
        public vdSectionClip(string name, gPoint originPoint, Vector direction) { Name = name; OriginPoint = originPoint; Direction = direction; }
        public string Name { get; }
        public gPoint OriginPoint { get; set; }
        public Vector Direction { get; set; }
        public bool Enable { get; set; }
    }

    public class vdViewCube {
        [Flags]
        public enum ViewCubeDisplayFlags { none = 0, visible = 1, defaultDisplay = 2, force3dMode = 4, showCoordinates = 8, noActiveCorner = 16 }
        public enum CubeSize { xSmall, Small, Medium, Large }
        public ViewCubeDisplayFlags Display { get; set; }
        public CubeSize Size { get; set; } = CubeSize.Medium;
    }

    public partial class vdRenderGlobalProperties {
        public int CrossSize { get; set; } = 10;
    }


    public delegate void GripSelectionModifiedEventHandler(object sender, vdLayout layout, vdSelection gripSelection);
    public delegate void GetGripPointsEventHandler(object sender, gPoints gripPoints, ref bool cancel);

    public partial class vdDocument {
        private ulong lastHandle;
        private readonly vdSelection gripSelection = new vdSelection();
        private vdLayers layers;
        public vdLayers Layers => layers ?? (layers = new vdLayers(this));
        public bool ShowUCSAxis { get; set; } = true;
        public bool GridMode { get; set; }
        public bool SnapMode { get; set; }
        public bool EnableAutoGripOn { get; set; } = true;
        public Color Background { get; set; } = Color.Black;
        public string PromptText { get; private set; } = "";
        public int RedrawCount { get; private set; }
        public vdRenderGlobalProperties GlobalRenderProperties { get; } = new vdRenderGlobalProperties();
        public vdViewCube ViewCube { get; } = new vdViewCube();
        private vdCommandAction commandAction;
        public vdCommandAction CommandAction => commandAction ?? (commandAction = new vdCommandAction { Document = this });
        public vdActionUtility ActionUtility { get; } = new vdActionUtility();
        public event GripSelectionModifiedEventHandler GripSelectionModified;
        public event GetGripPointsEventHandler OnGetGripPoints;

        /// <summary>Starts an empty drawing: the model is emptied and made active, the layers cleared.</summary>
        public void New() {
            Model.Entities.Clear();
            Layers.Clear();
            gripSelection.RemoveAll();
            ActiveLayOut = Model;
        }
        /// <summary>
        /// Only counts the call in RedrawCount and paints nothing, whereas VectorDraw repaints the
        /// document's views; the isnavigate argument is ignored.
        /// </summary>
        public void Redraw(bool isnavigate) => RedrawCount++;
        public void ZoomExtents() => ActiveLayOut.ZoomExtents();
        public void Prompt(string text) => PromptText = text ?? "";
        public vdSelection GetGripSelection() => gripSelection;

        /// <summary>Gives the figure the next free handle; called when a figure is added to a layout.</summary>
        internal vdHandle NextHandle() => new vdHandle(++lastHandle);


        /// <summary>Selects figures as grips would and tells the listeners.</summary>
        public void SetGripSelection(IEnumerable<vdFigure> figures) {
            gripSelection.RemoveAll();
            foreach (var f in figures) gripSelection.AddItem(f);
            GripSelectionModified?.Invoke(this, ActiveLayOut, gripSelection);
        }
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    /// <summary>The interactive prompts; with no user at a drawing view, each reports Cancel.</summary>
    public partial class vdActionUtility {
        /// <summary>
        /// Returns Cancel at once with null outputs and never waits for a pick, whereas VectorDraw
        /// waits for the user to pick in the drawing view. Callers here therefore always take their
        /// cancel path.
        /// </summary>
        public StatusCode getUserEntity(out vdFigure entity, out gPoint point) { entity = null; point = null; return StatusCode.Cancel; }
        public StatusCode getUserPointDCS(out gPoint point) { point = null; return StatusCode.Cancel; }
        /// <summary>
        /// Also returns Cancel at once, with an empty selection and an empty box; no window is
        /// dragged, and the crossing and start arguments are ignored.
        /// </summary>
        public StatusCode getUserStartWindowSelection(bool crossing, gPoint start, out vdSelection selection, out Box box) {
            selection = new vdSelection(); box = new Box(); return StatusCode.Cancel;
        }
    }
}

namespace VectorDraw.Professional.vdPrimaries {
    using VectorDraw.Professional.vdObjects;

    public partial class vdFigure {
        public vdColor PenColor { get; set; } = new vdColor(vdColor.ColorType.colorByLayer);
        public VdConstLineWeight LineWeight { get; set; } = VdConstLineWeight.LW_BYLAYER;
        /// <summary>The figure's extent in world coordinates.</summary>
        public virtual Box BoundingBox { get; set; } = new Box();
    }

    public partial class vdLayer {
        public vdLayer(string name) { Name = name; }
        public string Name { get; set; }
        public bool On { get; set; } = true;
        public bool Frozen { get; set; }
    }

    public partial class vdLayout {
        private vdEntities entities;
        public vdEntities Entities => entities ?? (entities = new vdEntities(Document));
        public vdSectionClips Sections { get; } = new vdSectionClips();
        public Color BkColorEx { get; set; } = Color.Black;
        public gPoint ViewCenter { get; set; } = new gPoint();
        public double ViewSize { get; set; } = 1;
        public Matrix World2ViewMatrix { get; set; } = new Matrix();
        public vdActionUtility ActionUtility => Document.ActionUtility;
        /// <summary>Centres the view on the figures and sizes it to their height.</summary>
        public void ZoomExtents() {
            var box = Entities.GetBoundingBox(true, false);
            if (box.IsEmpty) return;
            ZoomWindow(box.Min, box.Max);
        }
        public void ZoomScale(double factor) => ViewSize *= factor;
        public void ZoomWindow(gPoint p1, gPoint p2) {
            var box = new Box(p1, p2);
            ViewCenter = box.MidPoint;
            ViewSize = Math.Max(box.Height, box.Width);
        }
    }
}

namespace VectorDraw.Professional.vdFigures {
    using VectorDraw.Professional.vdPrimaries;
    public partial class vdText : vdFigure {
        public string TextString { get; set; }
    }
}

namespace VectorDraw.Professional.vdCollections {
    using VectorDraw.Professional.vdObjects;

    /// <summary>The figures of a layout (or a loose set of figures).</summary>
    public partial class vdEntities : IEnumerable<vdFigure> {
        private readonly List<vdFigure> items = new List<vdFigure>();
        private readonly vdDocument document;
        internal vdEntities(vdDocument document) { this.document = document; }
        public vdEntities(vdFigure[] figures) { items.AddRange(figures); }
        public int Count => items.Count;
        /// <summary>Adds the figure; a figure added to a document's layout gets the next handle if it has none yet,
        /// and the document tells its listeners.</summary>
        public void AddItem(vdFigure figure) {
            if (document != null) document.AssignHandle(figure);
            items.Add(figure);
            document?.RaiseAfterAddItem(figure);
        }
        public void Clear() => items.Clear();
        /// <summary>The box around all figures that are not deleted.</summary>
        public Box GetBoundingBox(bool transformToWorld, bool noTraversal) {
            var box = new Box();
            foreach (var f in items.Where(f => !f.Deleted)) box.AddBox(f.BoundingBox);
            return box;
        }
        public IEnumerator<vdFigure> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class vdSelection : IEnumerable<vdFigure> {
        private readonly List<vdFigure> items = new List<vdFigure>();
        public int Count => items.Count;
        public void AddItem(vdFigure figure) { if (!items.Contains(figure)) items.Add(figure); }
        public void RemoveAll() => items.Clear();
        public IEnumerator<vdFigure> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class vdLayers : IEnumerable<vdLayer> {
        private readonly List<vdLayer> items = new List<vdLayer>();
        public vdLayer Add(string name) { var l = new vdLayer(name); AddItem(l); return l; }
        public vdLayer FindName(string name) => items.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
        public void Clear() => items.Clear();
        public IEnumerator<vdLayer> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class vdSectionClips : IEnumerable<vdSectionClip> {
        private readonly List<vdSectionClip> items = new List<vdSectionClip>();
        public vdSectionClip FindName(string name) => items.FirstOrDefault(s => s.Name == name);
        public void AddItem(vdSectionClip section) => items.Add(section);
        public IEnumerator<vdSectionClip> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace VectorDraw.Professional.Control {
    using System.Windows.Forms;
    using VectorDraw.Professional.vdObjects;

    public delegate void vdKeyDownEventHandler(KeyEventArgs e, ref bool cancel);

    /// <summary>The base of VectorDraw's drawing view controls (the events 145's layer list listens to).</summary>
    public partial class VectorDrawBaseControl : UserControl {
        public event vdDocument.AfterAddItemEventHandler AfterAddItem;
        public event vdDocument.AfterModifyObjectEventHandler AfterModifyObject;
        public event vdObjects.DocumentEventHandler AfterNewDocument;
        public event vdObjects.DocumentEventHandler AfterOpenDocument;
        public event VectorDraw.Professional.vdObjects.GripSelectionModifiedEventHandler GripSelectionModified;
        public vdDocument ActiveDocument { get; private set; }
        public event vdKeyDownEventHandler vdKeyDown;
        public void SetActiveDocument(vdDocument document) => ActiveDocument = document;
        protected override void OnKeyDown(KeyEventArgs e) {
            bool cancel = false;
            vdKeyDown?.Invoke(e, ref cancel);
            if (!cancel && !e.Handled) base.OnKeyDown(e);
        }
    }

    /// <summary>The drawing view control: shows the active document (draws nothing in this stand-in).</summary>
    public class vdControl : VectorDrawBaseControl {
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    using VectorDraw.Professional.vdObjects;

    /// <summary>Named view commands; View3D keeps the last preset chosen.</summary>
    public partial class vdCommandAction {
        public string CurrentView { get; private set; }
        /// <summary>
        /// Only records the preset name and returns true; the view's matrices and ViewCenter stay
        /// as they were, whereas VectorDraw turns the view to the named preset.
        /// </summary>
        public bool View3D(string view) { CurrentView = view; return true; }
    }
}
