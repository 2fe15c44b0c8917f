// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.DatabaseServices): an in-memory
// drawing database with the members the callers use. The CAD program is the host and is not rebuilt:
// objects live in memory, get a handle when they are added, and symbol tables, dictionaries and
// transactions work on them. A transaction that is disposed without Commit drops the objects it added;
// changes to existing objects are not rolled back. Nothing is read from or written to DWG files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Teigha.DatabaseServices {
    public struct Handle {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() => Value.ToString("X");
        public static bool operator ==(Handle a, Handle b) => a.Value == b.Value;
        public static bool operator !=(Handle a, Handle b) => a.Value != b.Value;
        public override bool Equals(object o) => o is Handle h && h.Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
    }

    public struct ObjectId {
        internal ObjectId(DBObject obj) { Object = obj; }
        internal DBObject Object { get; }
        public static ObjectId Null => default;
        public bool IsNull => Object == null;
        public bool IsErased => Object != null && Object.IsErased;
        public bool IsValid => Object != null;
        public Handle Handle => Object?.Handle ?? default;
        public Database Database => Object?.Database;
        /// <summary>
        /// This stub returns the object for any mode and without a transaction. The real API opens
        /// the object through the top transaction and fails when no transaction is active.
        /// </summary>
        public DBObject GetObject(OpenMode mode) => Object;
        public Runtime.RXClass ObjectClass => Object == null ? null : Runtime.RXObject.GetClass(Object.GetType());
        public static bool operator ==(ObjectId a, ObjectId b) => ReferenceEquals(a.Object, b.Object);
        public static bool operator !=(ObjectId a, ObjectId b) => !ReferenceEquals(a.Object, b.Object);
        public override bool Equals(object o) => o is ObjectId id && this == id;
        public override int GetHashCode() => Object?.GetHashCode() ?? 0;
        public override string ToString() => Object == null ? "(0)" : "(" + Handle + ")";
    }

    public class ObjectIdCollection : IEnumerable<ObjectId> {
        private readonly List<ObjectId> _ids = new List<ObjectId>();
        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] ids) { _ids.AddRange(ids); }
        public int Count => _ids.Count;
        public ObjectId this[int index] => _ids[index];
        public int Add(ObjectId id) { _ids.Add(id); return _ids.Count - 1; }
        public bool Contains(ObjectId id) => _ids.Contains(id);
        public void Remove(ObjectId id) => _ids.Remove(id);
        public void Clear() => _ids.Clear();
        public IEnumerator<ObjectId> GetEnumerator() => _ids.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DBObjectCollection : IEnumerable, IDisposable {
        private readonly List<DBObject> _objects = new List<DBObject>();
        public int Count => _objects.Count;
        public DBObject this[int index] => _objects[index];
        public int Add(DBObject obj) { _objects.Add(obj); return _objects.Count - 1; }
        public IEnumerator GetEnumerator() => _objects.GetEnumerator();
        public void Dispose() { }
    }

    public enum DxfCode { Start = 0, Text = 1, XRefPath = 1, BlockName = 2, LayerName = 8, ExtendedDataRegAppName = 1001, ExtendedDataAsciiString = 1000, ExtendedDataBinaryChunk = 1004, Bool = 290 }

    public struct TypedValue {
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public TypedValue(int typeCode) : this(typeCode, null) { }
        public short TypeCode { get; }
        public object Value { get; }
        public override string ToString() => "(" + TypeCode + "," + Value + ")";
    }

    public class ResultBuffer : IEnumerable, IDisposable {
        private readonly List<TypedValue> _values = new List<TypedValue>();
        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { _values.AddRange(values); }
        public void Add(TypedValue value) => _values.Add(value);
        public TypedValue[] AsArray() => _values.ToArray();
        public IEnumerator GetEnumerator() => _values.GetEnumerator();
        public void Dispose() { }
    }

    public class DBObject : GraphicsInterface.Drawable, IDisposable {
        private readonly Dictionary<string, List<TypedValue>> _xdata = new Dictionary<string, List<TypedValue>>();
        public ObjectId ObjectId => Database == null ? ObjectId.Null : new ObjectId(this);
        public ObjectId Id => ObjectId;
        public Handle Handle { get; internal set; }
        public Database Database { get; internal set; }
        public ObjectId OwnerId { get; internal set; }
        public bool IsErased { get; private set; }
        public bool IsWriteEnabled { get; internal set; } = true;

        /// <summary>
        /// Erasing here has no write-open check and raises no ObjectErased event. The real Erase
        /// throws when the object is not open for write.
        /// </summary>
        public virtual void Erase() => Erase(true);
        public virtual void Erase(bool erasing) { IsErased = erasing; }
        public void UpgradeOpen() { IsWriteEnabled = true; }
        public void DowngradeOpen() { IsWriteEnabled = false; }

        /// <summary>The extended data of every application, each section starting with its 1001 name.</summary>
        public ResultBuffer XData {
            get {
                if (_xdata.Count == 0) return null;
                var rb = new ResultBuffer();
                foreach (var section in _xdata) {
                    rb.Add(new TypedValue(1001, section.Key));
                    foreach (var v in section.Value) rb.Add(v);
                }
                return rb;
            }
            // Setting replaces only the sections of the applications named in the buffer.
            set {
                if (value == null) return;
                List<TypedValue> current = null;
                foreach (TypedValue v in value) {
                    if (v.TypeCode == 1001) { current = new List<TypedValue>(); _xdata[(string)v.Value] = current; }
                    else current?.Add(v);
                }
            }
        }

        public ResultBuffer GetXDataForApplication(string appName) {
            if (appName == null || !_xdata.TryGetValue(appName, out var values)) return null;
            var rb = new ResultBuffer(new TypedValue(1001, appName));
            foreach (var v in values) rb.Add(v);
            return rb;
        }

        public virtual void Dispose() { }
    }

    public class Transaction : IDisposable {
        private readonly TransactionManager _manager;
        private readonly List<DBObject> _added = new List<DBObject>();
        private bool _done;
        internal Transaction(TransactionManager manager) { _manager = manager; }
        public TransactionManager TransactionManager => _manager;

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);
        /// <summary>
        /// The forceOpenOnLockedLayer flag is dropped, and no overload here checks layers. The real
        /// GetObject refuses to open an entity on a locked layer for write unless this flag is
        /// true.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) => GetObject(id, mode, openErased);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) {
            if (id.IsNull) throw new Runtime.Exception(Runtime.ErrorStatus.NullObjectId);
            if (id.IsErased && !openErased) throw new Runtime.Exception(Runtime.ErrorStatus.WasErased);
            id.Object.IsWriteEnabled = mode == OpenMode.ForWrite;
            return id.Object;
        }

        /// <summary>Marks <paramref name="obj"/> as belonging to this transaction; it is dropped again when the transaction ends without Commit.</summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) {
            if (add) {
                if (obj.Database == null) _manager.Database.AddObject(obj, ObjectId.Null);
                _added.Add(obj);
            }
        }

        public void Commit() { _done = true; _manager.End(this); }
        public void Abort() {
            if (!_done) foreach (var obj in _added) obj.Database?.RemoveObject(obj);
            _done = true; _manager.End(this);
        }
        public void Dispose() { if (!_done) Abort(); }
    }

    public partial class TransactionManager {
        private readonly Stack<Transaction> _open = new Stack<Transaction>();
        internal TransactionManager(Database database) { Database = database; }
        internal Database Database { get; }
        public Transaction StartTransaction() { var t = new Transaction(this); _open.Push(t); return t; }
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => id.Object;
        internal void End(Transaction t) {
            if (_open.Contains(t)) { while (_open.Count > 0 && _open.Pop() != t) { } }
        }
    }

    public abstract class SymbolTableRecord : DBObject {
        public string Name { get; set; }
    }

    public abstract class SymbolTable : DBObject, IEnumerable<ObjectId> {
        protected readonly List<SymbolTableRecord> Records = new List<SymbolTableRecord>();
        public bool Has(string name) => Find(name) != null;
        public bool Has(ObjectId id) => Records.Contains(id.Object as SymbolTableRecord);
        public ObjectId this[string name] {
            get {
                var record = Find(name) ?? throw new Runtime.Exception(Runtime.ErrorStatus.KeyNotFound, name);
                return record.ObjectId;
            }
        }
        /// <summary>
        /// This stub adds a record again even when its name is already in the table. The real Add
        /// throws a duplicate-record error in that case.
        /// </summary>
        public ObjectId Add(SymbolTableRecord record) {
            if (record.Database == null) Database.AddObject(record, ObjectId);
            Records.Add(record);
            return record.ObjectId;
        }
        public IEnumerator<ObjectId> GetEnumerator() => Records.Where(r => !r.IsErased).Select(r => r.ObjectId).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        private SymbolTableRecord Find(string name) =>
            Records.FirstOrDefault(r => !r.IsErased && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public class BlockTable : SymbolTable { }
    public class LayerTable : SymbolTable { }
    public class LinetypeTable : SymbolTable { }
    public class TextStyleTable : SymbolTable { }
    public class RegAppTable : SymbolTable { }
    public class ViewportTable : SymbolTable { }
    public class ViewTable : SymbolTable { }

    public class RegAppTableRecord : SymbolTableRecord { }

    public class LayerTableRecord : SymbolTableRecord {
        public Colors.Color Color { get; set; } = Colors.Color.FromColorIndex(Colors.ColorMethod.ByAci, 7);
        public ObjectId LinetypeObjectId { get; set; }
        public LineWeight LineWeight { get; set; } = LineWeight.ByLineWeightDefault;
        public bool IsOff { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsLocked { get; set; }
        public string Description { get; set; }
    }

    public class LinetypeTableRecord : SymbolTableRecord {
        public string AsciiDescription { get; set; }
        public string Comments { get; set; }
        public double PatternLength { get; set; }
        private readonly Dictionary<int, double> _dashLengths = new Dictionary<int, double>();
        public int NumDashes { get; set; }
        public void SetDashLengthAt(int index, double value) => _dashLengths[index] = value;
        public double DashLengthAt(int index) => _dashLengths.TryGetValue(index, out var value) ? value : 0;
    }

    public class TextStyleTableRecord : SymbolTableRecord {
        public string FileName { get; set; }
        public double TextSize { get; set; }
        public GraphicsInterface.FontDescriptor Font { get; set; } = new GraphicsInterface.FontDescriptor("", false, false, 0, 0);
    }

    public class ViewportTableRecord : SymbolTableRecord {
        public Point2d GridIncrements { get; set; }
        public Point2d CenterPoint { get; set; }
        public double Height { get; set; } = 1;
        public double Width { get; set; } = 1;
    }

    public class ViewTableRecord : SymbolTableRecord {
        public Point2d CenterPoint { get; set; }
        public double Height { get; set; } = 1;
        public double Width { get; set; } = 1;
        public Point3d Target { get; set; }
        public Vector3d ViewDirection { get; set; } = Vector3d.ZAxis;
        public double ViewTwist { get; set; }
    }

    public class DBDictionary : DBObject, IEnumerable {
        private readonly Dictionary<string, ObjectId> _entries = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);
        public int Count => _entries.Count;
        public bool Contains(string key) => _entries.TryGetValue(key, out var id) && !id.IsErased;
        public ObjectId GetAt(string key) => _entries.TryGetValue(key, out var id) ? id : throw new Runtime.Exception(Runtime.ErrorStatus.KeyNotFound, key);
        public ObjectId SetAt(string key, DBObject value) {
            if (value.Database == null) Database.AddObject(value, ObjectId);
            _entries[key] = value.ObjectId;
            return value.ObjectId;
        }
        public IEnumerator GetEnumerator() => _entries.Select(e => new DBDictionaryEntry(e.Key, e.Value)).ToList().GetEnumerator();
    }

    public struct DBDictionaryEntry {
        public DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
    }

    public class Xrecord : DBObject {
        public ResultBuffer Data { get; set; }
    }

    public class DrawOrderTable : DBObject {
        private readonly List<ObjectId> _order = new List<ObjectId>();
        public void MoveToBottom(ObjectIdCollection ids) {
            foreach (ObjectId id in ids) { _order.Remove(id); _order.Insert(0, id); }
        }
    }

    public enum LineWeight {
        ByLineWeightDefault = -3, ByBlock = -2, ByLayer = -1,
        LineWeight000 = 0, LineWeight005 = 5, LineWeight009 = 9, LineWeight013 = 13, LineWeight015 = 15, LineWeight018 = 18,
        LineWeight020 = 20, LineWeight025 = 25, LineWeight030 = 30, LineWeight035 = 35, LineWeight040 = 40, LineWeight050 = 50,
        LineWeight053 = 53, LineWeight060 = 60, LineWeight070 = 70, LineWeight080 = 80, LineWeight090 = 90, LineWeight100 = 100,
        LineWeight106 = 106, LineWeight120 = 120, LineWeight140 = 140, LineWeight158 = 158, LineWeight200 = 200, LineWeight211 = 211
    }

    public enum DuplicateRecordCloning { NotApplicable = 0, Ignore = 1, Replace = 2, Xref = 3, MangleName = 4, UnmangleName = 5 }
    public enum DwgVersion { Current = 31, AC1024 = 29, AC1027 = 31, AC1032 = 33, Newest = 33 }
    public enum FileOpenMode { OpenForReadAndAllShare = 3, OpenForReadAndReadShare = 1, OpenForReadAndWriteNoShare = 2, OpenTryForReadShare = 4 }

    public class IdMapping : IEnumerable, IDisposable {
        private readonly List<IdPair> _pairs = new List<IdPair>();
        internal void Add(IdPair pair) => _pairs.Add(pair);
        public IdPair this[ObjectId key] => _pairs.First(p => p.Key == key);
        public IEnumerator GetEnumerator() => _pairs.GetEnumerator();
        public void Dispose() { }
    }

    public struct IdPair {
        public IdPair(ObjectId key, ObjectId value, bool isCloned) { Key = key; Value = value; IsCloned = isCloned; }
        public ObjectId Key { get; }
        public ObjectId Value { get; }
        public bool IsCloned { get; }
    }

    public struct Extents3d {
        public Extents3d(Point3d min, Point3d max) { MinPoint = min; MaxPoint = max; }
        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }
        public void AddPoint(Point3d p) {
            MinPoint = new Point3d(Math.Min(MinPoint.X, p.X), Math.Min(MinPoint.Y, p.Y), Math.Min(MinPoint.Z, p.Z));
            MaxPoint = new Point3d(Math.Max(MaxPoint.X, p.X), Math.Max(MaxPoint.Y, p.Y), Math.Max(MaxPoint.Z, p.Z));
        }
        public void AddExtents(Extents3d e) { AddPoint(e.MinPoint); AddPoint(e.MaxPoint); }
        public void TransformBy(Matrix3d m) {
            var a = MinPoint.TransformBy(m); var b = MaxPoint.TransformBy(m);
            MinPoint = a; MaxPoint = a; AddPoint(b);
        }
        public override string ToString() => "(" + MinPoint + "," + MaxPoint + ")";
    }

    /// <summary>The drawing database: handles, the symbol tables, the named objects dictionary and the header variables the callers read.</summary>
    public class Database : IDisposable {
        /// <summary>
        /// This stub declares these events but never raises them. The real database raises them
        /// when a drawing is saved and when objects are appended, erased or modified.
        /// </summary>
        public event System.EventHandler<DatabaseIOEventArgs> BeginSave;
        public event System.EventHandler<DatabaseIOEventArgs> SaveComplete;
        public event System.EventHandler<ObjectEventArgs> ObjectAppended;
        public event System.EventHandler<ObjectErasedEventArgs> ObjectErased;
        public event System.EventHandler<ObjectEventArgs> ObjectModified;
        private readonly Dictionary<long, DBObject> _objects = new Dictionary<long, DBObject>();
        private long _nextHandle = 1;

        public Database() : this(true, true) { }
        public Database(bool buildDefaultDrawing, bool noDocument) {
            TransactionManager = new TransactionManager(this);
            BlockTableId = AddObject(new BlockTable(), ObjectId.Null);
            LayerTableId = AddObject(new LayerTable(), ObjectId.Null);
            LinetypeTableId = AddObject(new LinetypeTable(), ObjectId.Null);
            TextStyleTableId = AddObject(new TextStyleTable(), ObjectId.Null);
            RegAppTableId = AddObject(new RegAppTable(), ObjectId.Null);
            ViewportTableId = AddObject(new ViewportTable(), ObjectId.Null);
            ViewTableId = AddObject(new ViewTable(), ObjectId.Null);
            NamedObjectsDictionaryId = AddObject(new DBDictionary(), ObjectId.Null);
            if (!buildDefaultDrawing) return;
            var modelSpace = new BlockTableRecord { Name = BlockTableRecord.ModelSpace };
            ((BlockTable)BlockTableId.Object).Add(modelSpace);
            ((BlockTable)BlockTableId.Object).Add(new BlockTableRecord { Name = BlockTableRecord.PaperSpace });
            CurrentSpaceId = modelSpace.ObjectId;
            Clayer = ((LayerTable)LayerTableId.Object).Add(new LayerTableRecord { Name = "0" });
            foreach (var name in new[] { "ByBlock", "ByLayer", "Continuous" })
                ((LinetypeTable)LinetypeTableId.Object).Add(new LinetypeTableRecord { Name = name });
            Celtype = ((LinetypeTable)LinetypeTableId.Object)["ByLayer"];
            Textstyle = ((TextStyleTable)TextStyleTableId.Object).Add(new TextStyleTableRecord { Name = "Standard", TextSize = 0 });
            ((ViewportTable)ViewportTableId.Object).Add(new ViewportTableRecord { Name = "*Active" });
        }

        public TransactionManager TransactionManager { get; }
        public ObjectId BlockTableId { get; }
        public ObjectId LayerTableId { get; }
        public ObjectId LinetypeTableId { get; }
        public ObjectId TextStyleTableId { get; }
        public ObjectId RegAppTableId { get; }
        public ObjectId ViewportTableId { get; }
        public ObjectId ViewTableId { get; }
        public ObjectId NamedObjectsDictionaryId { get; }
        public ObjectId CurrentSpaceId { get; set; }
        public ObjectId Clayer { get; set; }
        public ObjectId Celtype { get; set; }
        public ObjectId Textstyle { get; set; }
        public Colors.Color Cecolor { get; set; } = Colors.Color.FromColorIndex(Colors.ColorMethod.ByLayer, 256);
        public LineWeight Celweight { get; set; } = LineWeight.ByLayer;
        public double Celtscale { get; set; } = 1;
        public Point2d Limmin { get; set; }
        public Point2d Limmax { get; set; } = new Point2d(12, 9);
        public ObjectId ContinuousLinetype => ((LinetypeTable)LinetypeTableId.Object)["Continuous"];

        /// <summary>The extents of the visible entities of model space; empty drawings give the origin.</summary>
        public Point3d Extmin => Extents?.MinPoint ?? Point3d.Origin;
        public Point3d Extmax => Extents?.MaxPoint ?? Point3d.Origin;
        /// <summary>
        /// This stub computes the extents on each read from the visible entities of model space. In
        /// the real database, EXTMIN and EXTMAX are stored header variables that change only when
        /// the extents are updated.
        /// </summary>
        private Extents3d? Extents {
            get {
                Extents3d? result = null;
                var modelSpace = ((BlockTable)BlockTableId.Object);
                if (!modelSpace.Has(BlockTableRecord.ModelSpace)) return null;
                foreach (ObjectId id in (BlockTableRecord)modelSpace[BlockTableRecord.ModelSpace].Object) {
                    if (!(id.Object is Entity e) || !e.Visible) continue;
                    var ext = e.GeometricExtents;
                    if (result == null) result = ext; else { var r = result.Value; r.AddExtents(ext); result = r; }
                }
                return result;
            }
        }

        /// <summary>
        /// The createIfNotFound and identifier arguments are ignored, so an unknown handle gives
        /// ObjectId.Null. The real call with createIfNotFound true creates a new id for that
        /// handle.
        /// </summary>
        public ObjectId GetObjectId(bool createIfNotFound, Handle handle, int identifier) =>
            _objects.TryGetValue(handle.Value, out var obj) ? obj.ObjectId : ObjectId.Null;


        /// <summary>Adds the line type to the line type table, as the host does from its line type file (the file's dash patterns are not read).</summary>
        public void LoadLineTypeFile(string lineTypeName, string fileName) {
            var table = (LinetypeTable)LinetypeTableId.Object;
            if (!table.Has(lineTypeName)) table.Add(new LinetypeTableRecord { Name = lineTypeName, Comments = fileName });
        }

        /// <summary>Copies the entities of <paramref name="ids"/> into the model space of <paramref name="target"/>.</summary>
        public void Wblock(Database target, ObjectIdCollection ids, Point3d basePoint, DuplicateRecordCloning cloning) {
            var modelSpace = (BlockTableRecord)((BlockTable)target.BlockTableId.Object)[BlockTableRecord.ModelSpace].Object;
            foreach (ObjectId id in ids)
                if (id.Object is Entity e) modelSpace.AppendEntity((Entity)e.Clone());
        }

        /// <summary>Copies the entities of <paramref name="ids"/> into the block table record <paramref name="ownerId"/> of this database.</summary>
        public void DeepCloneObjects(ObjectIdCollection ids, ObjectId ownerId, IdMapping mapping, bool deferXlation) {
            var owner = (BlockTableRecord)ownerId.Object;
            foreach (ObjectId id in ids) {
                if (!(id.Object is Entity e)) continue;
                var copy = (Entity)e.Clone();
                owner.AppendEntity(copy);
                mapping.Add(new IdPair(id, copy.ObjectId, true));
            }
        }

        /// <summary>Copies block table records of another database, with their entities, into the symbol table <paramref name="ownerId"/> of this one.</summary>
        public void WblockCloneObjects(ObjectIdCollection ids, ObjectId ownerId, IdMapping mapping, DuplicateRecordCloning cloning, bool deferTranslation) {
            var blockTable = (BlockTable)ownerId.Object;
            foreach (ObjectId id in ids) {
                if (!(id.Object is BlockTableRecord source)) continue;
                // Only Ignore skips a name that is already in the table. With any other cloning
                // value this stub adds a second record of the same name, where the real call
                // replaces or renames the record as the value says.
                if (blockTable.Has(source.Name) && cloning == DuplicateRecordCloning.Ignore) continue;
                var copy = new BlockTableRecord { Name = source.Name, Origin = source.Origin };
                blockTable.Add(copy);
                foreach (ObjectId entityId in source)
                    if (entityId.Object is Entity e) copy.AppendEntity((Entity)e.Clone());
                mapping.Add(new IdPair(id, copy.ObjectId, true));
            }
        }

        /// <summary>Adds an external reference block that points to <paramref name="fileName"/>.</summary>
        public ObjectId AttachXref(string fileName, string blockName) {
            var blockTable = (BlockTable)BlockTableId.Object;
            if (blockTable.Has(blockName)) return ObjectId.Null;
            return blockTable.Add(new BlockTableRecord { Name = blockName, PathName = fileName });
        }

        /// <summary>DWG files are the host's: the stand-in neither reads nor writes them.</summary>
        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password) =>
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet, "the BricsCAD stand-in reads no DWG files: " + fileName);
        public void CloseInput(bool closeFile) { }
        public void SaveAs(string fileName, DwgVersion version) =>
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet, "the BricsCAD stand-in writes no DWG files: " + fileName);

        internal ObjectId AddObject(DBObject obj, ObjectId owner) {
            obj.Database = this;
            obj.Handle = new Handle(_nextHandle++);
            obj.OwnerId = owner;
            _objects[obj.Handle.Value] = obj;
            return obj.ObjectId;
        }

        internal void RemoveObject(DBObject obj) {
            _objects.Remove(obj.Handle.Value);
            if (obj.OwnerId.Object is BlockTableRecord owner) owner.RemoveEntity(obj);
            obj.Database = null;
        }

        public void Dispose() { }
    }

    public static class HostApplicationServices {
        /// <summary>
        /// This property is null until a caller sets it; in the host it gives the database of the
        /// active drawing.
        /// </summary>
        public static Database WorkingDatabase { get; set; }
    }

    public static class SymbolUtilityServices {
        public static ObjectId GetBlockModelSpaceId(Database db) => ((BlockTable)db.BlockTableId.Object)[BlockTableRecord.ModelSpace];
    }
}
