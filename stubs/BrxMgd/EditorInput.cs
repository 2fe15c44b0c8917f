// Stand-in for the BricsCAD .NET API (BrxMgd.dll, namespace Bricscad.EditorInput): the editor of a document
// with its prompts, selections, jigs, view and user coordinate system. BricsCAD is the host program and is
// not rebuilt. There is no user at this editor: every interactive prompt and drag ends as Cancel, and no
// key or cursor events (PreTranslateMessage, PointMonitor) are raised. The
// selections that need no user (all, window, crossing window, implied, last) are made from the model
// space entities of the in-memory database and their extents.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bricscad.ApplicationServices;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Bricscad.EditorInput {
    public enum PromptStatus { None = 5000, Modeless = 5027, Other = 5028, OK = 5100, Keyword = -5005, Cancel = -5002, Error = -5001 }
    public enum SamplerStatus { OK = 0, NoChange = 1, Cancel = 2 }

    [Flags]
    public enum UserInputControls {
        Accept3dCoordinates = 128, AcceptMouseUpAsPoint = 256, AcceptOtherInputString = 2048, AnyBlankTerminatesInput = 512,
        DoNotEchoCancelForCtrlC = 4, DoNotUpdateLastPoint = 8, GovernedByOrthoMode = 8192, GovernedByUCSDetect = 16384,
        InitialBlankTerminatesInput = 1024, NoDwgLimitsChecking = 16, NoNegativeResponseAccepted = 64, NoZeroResponseAccepted = 32,
        NullResponseAccepted = 1, UseBasePointElevation = 4096
    }

    public class PromptOptions {
        public PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public bool AllowNone { get; set; }
    }

    public class PromptPointOptions : PromptOptions {
        public PromptPointOptions(string message) : base(message) { }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        public bool UseDashedLine { get; set; }
    }

    public class PromptCornerOptions : PromptPointOptions {
        public PromptCornerOptions(string message, Point3d basePoint) : base(message) { BasePoint = basePoint; UseBasePoint = true; }
    }

    public class PromptEntityOptions : PromptOptions {
        public PromptEntityOptions(string message) : base(message) { }
        public void SetRejectMessage(string message) { }
        /// <summary>
        /// Both methods store nothing, unlike the BricsCAD API, where the allowed classes restrict
        /// which entities GetEntity accepts and the reject message is shown for the others.
        /// </summary>
        public void AddAllowedClass(Type type, bool exactMatch) { }
    }

    public class PromptSelectionOptions {
        public string MessageForAdding { get; set; }
        public string MessageForRemoval { get; set; }
        public bool SingleOnly { get; set; }
        public bool SinglePickInSpace { get; set; }
        public bool AllowDuplicates { get; set; }
        public bool RejectObjectsOnLockedLayers { get; set; }
    }

    public class JigPromptOptions {
        public JigPromptOptions() { }
        public JigPromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public UserInputControls UserInputControls { get; set; }
    }

    public class JigPromptPointOptions : JigPromptOptions {
        public JigPromptPointOptions() { }
        public JigPromptPointOptions(string message) : base(message) { }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
    }

    public class PromptResult {
        internal PromptResult(PromptStatus status, string stringResult = null) { Status = status; StringResult = stringResult; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
    }

    public class PromptPointResult : PromptResult {
        internal PromptPointResult(PromptStatus status, Point3d value = default) : base(status) { Value = value; }
        public Point3d Value { get; }
    }

    public class PromptEntityResult : PromptResult {
        internal PromptEntityResult(PromptStatus status, ObjectId id = default, Point3d picked = default) : base(status) { ObjectId = id; PickedPoint = picked; }
        public ObjectId ObjectId { get; }
        public Point3d PickedPoint { get; }
    }

    public class PromptSelectionResult : PromptResult {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) : base(status) { Value = value; }
        public SelectionSet Value { get; }
    }

    public class SelectedObject {
        internal SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet : IEnumerable {
        private readonly ObjectId[] _ids;
        internal SelectionSet(IEnumerable<ObjectId> ids) { _ids = ids.ToArray(); }
        public int Count => _ids.Length;
        public SelectedObject this[int index] => new SelectedObject(_ids[index]);
        public ObjectId[] GetObjectIds() => (ObjectId[])_ids.Clone();
        public IEnumerator GetEnumerator() => _ids.Select(id => new SelectedObject(id)).ToList().GetEnumerator();
        public static SelectionSet FromObjectIds(ObjectId[] ids) => new SelectionSet(ids);
    }

    /// <summary>A filter of DXF group codes; the stand-in applies the layer name (8) and the entity type name (0).</summary>
    public class SelectionFilter {
        public SelectionFilter(TypedValue[] values) { Values = values; }
        internal TypedValue[] Values { get; }
        /// <summary>
        /// Group codes other than 8 and 0 match every entity. Each value is compared as one whole
        /// string, ignoring case, with none of the wildcards or comma lists a real selection filter
        /// allows. Code 0 is compared with the .NET class name rather than the DXF name, so a DXF
        /// name that differs from the class name matches nothing.
        /// </summary>
        internal bool Matches(Entity entity) => Values.All(v =>
            v.TypeCode == (short)DxfCode.LayerName ? string.Equals(entity.Layer, v.Value as string, StringComparison.OrdinalIgnoreCase) :
            v.TypeCode == 0 ? string.Equals(entity.GetType().Name, v.Value as string, StringComparison.OrdinalIgnoreCase) : true);
    }

    [Flags] public enum InputHistoryBits { LastPoint = 1, Gravity = 2, PickCursor = 4, MouseInput = 8, PointComputed = 16, ObjectSnapped = 32, UcsChanged = 64, CyclingPoint = 128, FromKeyboard = 256, PickAborted = 512, XPending = 1024, DidNotPick = 2048 }

    public class FullSubentityPath {
        private readonly ObjectId[] _ids;
        public FullSubentityPath(ObjectId[] ids) { _ids = ids; }
        public ObjectId[] GetObjectIds() => _ids;
    }

    public class InputPointContext {
        internal InputPointContext(Point3d raw, Point3d snapped, InputHistoryBits history, FullSubentityPath[] picked) { RawPoint = raw; ObjectSnappedPoint = snapped; History = history; _picked = picked; }
        private readonly FullSubentityPath[] _picked;
        public Point3d RawPoint { get; }
        public Point3d ComputedPoint => ObjectSnappedPoint;
        public Point3d ObjectSnappedPoint { get; }
        public InputHistoryBits History { get; }
        public FullSubentityPath[] GetPickedEntities() => _picked;
    }

    public class PointMonitorEventArgs : EventArgs {
        public PointMonitorEventArgs(InputPointContext context) { Context = context; }
        public InputPointContext Context { get; }
    }

    public delegate void PointMonitorEventHandler(object sender, PointMonitorEventArgs e);

    public abstract class Jig {
        protected internal abstract SamplerStatus Sampler(JigPrompts prompts);
    }

    public abstract class EntityJig : Jig {
        protected EntityJig(Entity entity) { Entity = entity; }
        public Entity Entity { get; }
        protected internal abstract bool Update();
    }

    public abstract class DrawJig : Jig {
        protected internal abstract bool WorldDraw(Teigha.GraphicsInterface.WorldDraw draw);
    }

    /// <summary>The input source of a jig; with no user every point request ends as Cancel.</summary>
    public class JigPrompts {
        internal JigPrompts() { }
        /// <summary>
        /// The base point is handed back as the value even though the status is Cancel.
        /// </summary>
        public PromptPointResult AcquirePoint(JigPromptPointOptions options) => new PromptPointResult(PromptStatus.Cancel, options.BasePoint);
        public PromptPointResult AcquirePoint() => new PromptPointResult(PromptStatus.Cancel);
    }

    public class Editor {
        public event System.EventHandler<SelectionAddedEventArgs> SelectionAdded;
        private readonly Document _document;
        private ObjectId[] _implied = new ObjectId[0];
        private ViewTableRecord _view = new ViewTableRecord();

        internal Editor(Document document) { _document = document; }

        public Document Document => _document;
        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;
        public ObjectId ActiveViewportId => ((ViewportTable)_document.Database.TransactionManager.GetObject(_document.Database.ViewportTableId, OpenMode.ForRead, false))["*Active"];
        public bool IsQuiescent => true;

        public event PointMonitorEventHandler PointMonitor;

        /// <summary>The messages written to the command line, in order.</summary>
        public IList<string> Messages { get; } = new List<string>();

        public void WriteMessage(string message) => Messages.Add(message);
        public void WriteMessage(string format, params object[] args) => Messages.Add(string.Format(format, args));

        public PromptPointResult GetPoint(string message) => new PromptPointResult(PromptStatus.Cancel);
        public PromptPointResult GetPoint(PromptPointOptions options) => new PromptPointResult(PromptStatus.Cancel);
        public PromptPointResult GetCorner(string message, Point3d basePoint) => new PromptPointResult(PromptStatus.Cancel);
        public PromptPointResult GetCorner(PromptCornerOptions options) => new PromptPointResult(PromptStatus.Cancel);
        public PromptEntityResult GetEntity(string message) => new PromptEntityResult(PromptStatus.Cancel);
        public PromptEntityResult GetEntity(PromptEntityOptions options) => new PromptEntityResult(PromptStatus.Cancel);
        public PromptSelectionResult GetSelection() => new PromptSelectionResult(PromptStatus.Cancel, null);
        public PromptSelectionResult GetSelection(PromptSelectionOptions options) => new PromptSelectionResult(PromptStatus.Cancel, null);
        public PromptSelectionResult GetSelection(SelectionFilter filter) => new PromptSelectionResult(PromptStatus.Cancel, null);
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter) => new PromptSelectionResult(PromptStatus.Cancel, null);
        public PromptResult Drag(Jig jig) => new PromptResult(PromptStatus.Cancel);
        public PromptResult GetString(string message) => new PromptResult(PromptStatus.Cancel);

        /// <summary>The commands run through Command, in order; the stand-in executes none of them.</summary>
        public IList<object[]> Commands { get; } = new List<object[]>();
        public void Command(params object[] parameter) => Commands.Add(parameter);

        public PromptSelectionResult SelectAll() => Select(e => true, null);
        public PromptSelectionResult SelectAll(SelectionFilter filter) => Select(e => true, filter);
        public PromptSelectionResult SelectWindow(Point3d corner1, Point3d corner2) => SelectWindow(corner1, corner2, null);
        /// <summary>
        /// Unlike the real window selection, which works on what is visible in the view, this
        /// compares the entities' geometric extents in X and Y only. Z is ignored, and an entity
        /// whose extents cannot be computed is never selected.
        /// </summary>
        public PromptSelectionResult SelectWindow(Point3d corner1, Point3d corner2, SelectionFilter filter) {
            var window = Window(corner1, corner2);
            return Select(e => Inside(e, window), filter);
        }
        public PromptSelectionResult SelectCrossingWindow(Point3d corner1, Point3d corner2) => SelectCrossingWindow(corner1, corner2, null);
        public PromptSelectionResult SelectCrossingWindow(Point3d corner1, Point3d corner2, SelectionFilter filter) {
            var window = Window(corner1, corner2);
            return Select(e => Crosses(e, window), filter);
        }
        public PromptSelectionResult SelectImplied() =>
            _implied.Length == 0 ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(_implied.Where(id => !id.IsErased)));
        public PromptSelectionResult SelectLast() {
            // The entity enumerated last in model space is taken, regardless of visibility or
            // layer state.
            var last = ModelSpaceEntities().LastOrDefault();
            return last == null ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(new[] { last.ObjectId }));
        }
        public void SetImpliedSelection(ObjectId[] ids) { _implied = ids ?? new ObjectId[0]; _document.OnImpliedSelectionChanged(); }

        public ViewTableRecord GetCurrentView() => new ViewTableRecord { CenterPoint = _view.CenterPoint, Height = _view.Height, Width = _view.Width, Target = _view.Target, ViewDirection = _view.ViewDirection, ViewTwist = _view.ViewTwist };
        public void SetCurrentView(ViewTableRecord view) { _view = view; }
        /// <summary>
        /// These three do nothing here, while BricsCAD redraws the display. A view passed to
        /// SetCurrentView is only stored, and GetCurrentView hands back a copy of it.
        /// </summary>
        public void Regen() { }
        public void UpdateScreen() { }
        public void UpdateTiledViewportsFromDatabase() { }

        private IEnumerable<Entity> ModelSpaceEntities() {
            var db = _document.Database;
            var blockTable = (BlockTable)db.TransactionManager.GetObject(db.BlockTableId, OpenMode.ForRead, false);
            var modelSpace = (BlockTableRecord)db.TransactionManager.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead, false);
            foreach (ObjectId id in modelSpace)
                if (db.TransactionManager.GetObject(id, OpenMode.ForRead, false) is Entity e) yield return e;
        }

        private PromptSelectionResult Select(Func<Entity, bool> predicate, SelectionFilter filter) {
            var ids = ModelSpaceEntities().Where(e => (filter == null || filter.Matches(e)) && predicate(e)).Select(e => e.ObjectId).ToArray();
            return ids.Length == 0 ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids));
        }

        private static Extents3d Window(Point3d a, Point3d b) {
            var w = new Extents3d(a, a); w.AddPoint(b); return w;
        }

        private static bool TryExtents(Entity e, out Extents3d extents) {
            try { extents = e.GeometricExtents; return true; } catch (Teigha.Runtime.Exception) { extents = default; return false; }
        }

        private static bool Inside(Entity e, Extents3d w) =>
            TryExtents(e, out var x) && x.MinPoint.X >= w.MinPoint.X && x.MinPoint.Y >= w.MinPoint.Y && x.MaxPoint.X <= w.MaxPoint.X && x.MaxPoint.Y <= w.MaxPoint.Y;

        private static bool Crosses(Entity e, Extents3d w) =>
            TryExtents(e, out var x) && x.MinPoint.X <= w.MaxPoint.X && x.MaxPoint.X >= w.MinPoint.X && x.MinPoint.Y <= w.MaxPoint.Y && x.MaxPoint.Y >= w.MinPoint.Y;
    }
}
