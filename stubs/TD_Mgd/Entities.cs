// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.DatabaseServices): the entity
// types the callers create and read (block table records, lines, arcs, circles, ellipses, polylines,
// hatches, texts, attributes, block references, construction lines, raster images), held in memory with
// their properties and simple geometric extents. The CAD program's display, snapping and DWG I/O are not
// rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Teigha.Colors;
using Teigha.Geometry;

namespace Teigha.DatabaseServices {
    public class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId> {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";
        private readonly List<DBObject> _entities = new List<DBObject>();
        private ObjectId _drawOrderTableId;

        public Point3d Origin { get; set; }
        public string PathName { get; set; } = string.Empty;
        public string Comments { get; set; }
        public bool IsFromExternalReference => !string.IsNullOrEmpty(PathName);
        public bool HasAttributeDefinitions => _entities.OfType<AttributeDefinition>().Any(a => !a.IsErased);

        public ObjectId DrawOrderTableId {
            get {
                if (_drawOrderTableId.IsNull && Database != null) _drawOrderTableId = Database.AddObject(new DrawOrderTable(), ObjectId);
                return _drawOrderTableId;
            }
        }

        public ObjectId AppendEntity(Entity entity) {
            if (Database == null) throw new Runtime.Exception(Runtime.ErrorStatus.NotInDatabase);
            if (entity.Database == null) Database.AddObject(entity, ObjectId);
            entity.OwnerId = ObjectId;
            entity.TakeDatabaseDefaults(Database);
            if (string.IsNullOrEmpty(entity.Layer) && Database.Clayer.Object is LayerTableRecord layer) entity.Layer = layer.Name;
            _entities.Add(entity);
            return entity.ObjectId;
        }

        internal void RemoveEntity(DBObject obj) => _entities.Remove(obj);

        public IEnumerator<ObjectId> GetEnumerator() => _entities.Where(e => !e.IsErased).Select(e => e.ObjectId).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>The extents of the record's visible entities; null when none has extents.</summary>
        public Extents3d? Bounds {
            get {
                Extents3d? result = null;
                foreach (var e in _entities.OfType<Entity>().Where(e => !e.IsErased && e.Visible)) {
                    var b = e.Bounds;
                    if (b == null) continue;
                    if (result == null) result = b; else { var r = result.Value; r.AddExtents(b.Value); result = r; }
                }
                return result;
            }
        }
    }

    public abstract class Entity : DBObject {
        private string _layer;
        public string Layer {
            get => _layer;
            set => _layer = value;
        }
        public ObjectId LayerId {
            get => Database != null && !string.IsNullOrEmpty(_layer) && ((LayerTable)Database.LayerTableId.Object).Has(_layer) ? ((LayerTable)Database.LayerTableId.Object)[_layer] : ObjectId.Null;
            set => _layer = (value.Object as LayerTableRecord)?.Name;
        }
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        public short ColorIndex { get => Color.ColorIndex; set => Color = Color.FromColorIndex(ColorMethod.ByAci, value); }
        public string Linetype { get; set; } = "ByLayer";
        public ObjectId LinetypeId {
            get => Database != null && ((LinetypeTable)Database.LinetypeTableId.Object).Has(Linetype) ? ((LinetypeTable)Database.LinetypeTableId.Object)[Linetype] : ObjectId.Null;
            set => Linetype = (value.Object as LinetypeTableRecord)?.Name ?? "ByLayer";
        }
        public double LinetypeScale { get; set; } = 1;
        public LineWeight LineWeight { get; set; } = LineWeight.ByLayer;
        public bool Visible { get; set; } = true;

        public virtual Extents3d GeometricExtents => BoundsOf(ExtentPoints());
        public Extents3d? Bounds { get { try { return GeometricExtents; } catch (Runtime.Exception) { return null; } } }
        protected virtual IEnumerable<Point3d> ExtentPoints() => new Point3d[0];

        public void SetDatabaseDefaults() => SetDatabaseDefaults(HostApplicationServices.WorkingDatabase);
        /// <summary>
        /// The entity's linetype stays as it was in this stub, while the library's version of this
        /// method also takes the database's current linetype.
        /// </summary>
        public void SetDatabaseDefaults(Database db) {
            if (db == null) return;
            _layer = (db.Clayer.Object as LayerTableRecord)?.Name;
            Color = db.Cecolor;
            LineWeight = db.Celweight;
            LinetypeScale = db.Celtscale;
            TakeDatabaseDefaults(db);
        }

        /// <summary>Fills what the type takes from the database when it is made or added without a value.</summary>
        internal virtual void TakeDatabaseDefaults(Database db) { }

        /// <summary>
        /// An entity type that does not override this keeps its geometry unchanged when transformed
        /// in this stub (solids, hatches, raster images and 3D polyline vertices here), whereas the
        /// library moves every entity by the matrix.
        /// </summary>
        public virtual void TransformBy(Matrix3d m) { }
        public virtual void Explode(DBObjectCollection entitySet) => throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable);
        public virtual Entity GetTransformedCopy(Matrix3d m) { var copy = (Entity)Clone(); copy.TransformBy(m); return copy; }

        /// <summary>A copy that is not in any database.</summary>
        public virtual object Clone() {
            var copy = (Entity)MemberwiseClone();
            copy.Database = null; copy.OwnerId = ObjectId.Null; copy.Handle = default;
            return copy;
        }

        /// <summary>
        /// Does nothing in this stub; the library highlights the entity in the drawing's display.
        /// </summary>
        public void Highlight() { }

        internal static Extents3d BoundsOf(IEnumerable<Point3d> points) {
            var list = points.ToList();
            if (list.Count == 0) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidExtents);
            var e = new Extents3d(list[0], list[0]);
            foreach (var p in list) e.AddPoint(p);
            return e;
        }
    }

    public abstract class Curve : Entity {
        public virtual Point3d StartPoint { get; set; }
        public virtual Point3d EndPoint { get; set; }
        public virtual bool Closed { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        /// <summary>
        /// Curves without an override measure against the straight segment from start to end point
        /// and ignore extend. For example, this applies to ellipses and bulged polylines. The
        /// library finds the point on the curve itself and, with extend set, on its extension.
        /// </summary>
        public virtual Point3d GetClosestPointTo(Point3d givenPoint, bool extend) => new LineSegment3d(StartPoint, EndPoint).GetClosestPointTo(givenPoint).Point;
        protected override IEnumerable<Point3d> ExtentPoints() => new[] { StartPoint, EndPoint };
    }

    public class Line : Curve {
        public Line() { }
        public Line(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }
        public Vector3d Delta => EndPoint - StartPoint;
        public double Length => Delta.Length;
        public double Angle => Math.Atan2(Delta.Y, Delta.X);
        public override void TransformBy(Matrix3d m) { StartPoint = StartPoint.TransformBy(m); EndPoint = EndPoint.TransformBy(m); }
    }

    public class Xline : Curve {
        public Point3d BasePoint { get => StartPoint; set => StartPoint = value; }
        public Vector3d UnitDir { get => (EndPoint - StartPoint).GetNormal(); set => EndPoint = StartPoint + value; }
        public override void TransformBy(Matrix3d m) { StartPoint = StartPoint.TransformBy(m); EndPoint = EndPoint.TransformBy(m); }
    }

    public class Circle : Curve {
        public Circle() { }
        public Circle(Point3d center, Vector3d normal, double radius) { Center = center; Normal = normal; Radius = radius; }
        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public override Point3d StartPoint { get => Center + new Vector3d(Radius, 0, 0); set { } }
        public override Point3d EndPoint { get => StartPoint; set { } }
        public override bool Closed { get => true; set { } }
        public override Point3d GetClosestPointTo(Point3d p, bool extend) {
            var v = p - Center; return v.IsZeroLength() ? StartPoint : Center + v.GetNormal() * Radius;
        }
        protected override IEnumerable<Point3d> ExtentPoints() => new[] { Center - new Vector3d(Radius, Radius, 0), Center + new Vector3d(Radius, Radius, 0) };
        public override void TransformBy(Matrix3d m) { var r = StartPoint.TransformBy(m); Center = Center.TransformBy(m); Radius = Center.DistanceTo(r); }
    }

    public class Arc : Curve {
        public Arc() { }
        public Arc(Point3d center, double radius, double startAngle, double endAngle) { Center = center; Radius = radius; StartAngle = startAngle; EndAngle = endAngle; }
        public Arc(Point3d center, Vector3d normal, double radius, double startAngle, double endAngle) : this(center, radius, startAngle, endAngle) { Normal = normal; }
        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public double TotalAngle { get { var a = EndAngle - StartAngle; while (a < 0) a += 2 * Math.PI; return a; } }
        public double Length => TotalAngle * Radius;
        public override Point3d StartPoint { get => At(StartAngle); set { } }
        public override Point3d EndPoint { get => At(EndAngle); set { } }
        private Point3d At(double angle) => Center + new Vector3d(Math.Cos(angle) * Radius, Math.Sin(angle) * Radius, 0);
        protected override IEnumerable<Point3d> ExtentPoints() {
            yield return StartPoint; yield return EndPoint;
            for (int k = 0; k < 4; k++) {
                var a = k * Math.PI / 2; var rel = a - StartAngle; while (rel < 0) rel += 2 * Math.PI;
                if (rel <= TotalAngle) yield return At(a);
            }
        }
        public override void TransformBy(Matrix3d m) {
            var s = StartPoint.TransformBy(m); var e = EndPoint.TransformBy(m); Center = Center.TransformBy(m);
            Radius = Center.DistanceTo(s); StartAngle = Math.Atan2(s.Y - Center.Y, s.X - Center.X); EndAngle = Math.Atan2(e.Y - Center.Y, e.X - Center.X);
        }
    }

    public class Ellipse : Curve {
        public Ellipse() { }
        public Ellipse(Point3d center, Vector3d unitNormal, Vector3d majorAxis, double radiusRatio, double startAngle, double endAngle) {
            Set(center, unitNormal, majorAxis, radiusRatio, startAngle, endAngle);
        }
        public void Set(Point3d center, Vector3d unitNormal, Vector3d majorAxis, double radiusRatio, double startAngle, double endAngle) {
            Center = center; Normal = unitNormal; MajorAxis = majorAxis; RadiusRatio = radiusRatio; StartAngle = startAngle; EndAngle = endAngle;
        }
        public Point3d Center { get; set; }
        public Vector3d MajorAxis { get; set; } = Vector3d.XAxis;
        public double RadiusRatio { get; set; } = 1;
        public double StartAngle { get; set; }
        public double EndAngle { get; set; } = 2 * Math.PI;
        public Vector3d MinorAxis => Normal.CrossProduct(MajorAxis).GetNormal() * (MajorAxis.Length * RadiusRatio);
        public override Point3d StartPoint { get => At(StartAngle); set { } }
        public override Point3d EndPoint { get => At(EndAngle); set { } }
        private Point3d At(double angle) => Center + MajorAxis * Math.Cos(angle) + MinorAxis * Math.Sin(angle);
        protected override IEnumerable<Point3d> ExtentPoints() {
            double dx = Math.Sqrt(MajorAxis.X * MajorAxis.X + MinorAxis.X * MinorAxis.X), dy = Math.Sqrt(MajorAxis.Y * MajorAxis.Y + MinorAxis.Y * MinorAxis.Y);
            return new[] { Center - new Vector3d(dx, dy, 0), Center + new Vector3d(dx, dy, 0) };
        }
        public override void TransformBy(Matrix3d m) { Center = Center.TransformBy(m); MajorAxis = MajorAxis.TransformBy(m); }
    }

    public class Polyline : Curve {
        private readonly List<BulgeVertex> _vertices = new List<BulgeVertex>();
        public int NumberOfVertices => _vertices.Count;
        public double Elevation { get; set; }
        /// <summary>
        /// The start and end widths are dropped in this stub, whereas the library stores them on
        /// the vertex.
        /// </summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth) => _vertices.Insert(index, new BulgeVertex(pt, bulge));
        public Point3d GetPoint3dAt(int index) => new Point3d(_vertices[index].Vertex.X, _vertices[index].Vertex.Y, Elevation);
        public override Point3d StartPoint { get => NumberOfVertices == 0 ? Point3d.Origin : GetPoint3dAt(0); set { } }
        public override Point3d EndPoint { get => NumberOfVertices == 0 ? Point3d.Origin : GetPoint3dAt(NumberOfVertices - 1); set { } }
        internal IEnumerable<BulgeVertex> Vertices => _vertices;
        protected override IEnumerable<Point3d> ExtentPoints() => Enumerable.Range(0, NumberOfVertices).Select(GetPoint3dAt);
        public override void TransformBy(Matrix3d m) {
            for (int i = 0; i < _vertices.Count; i++) { var p = GetPoint3dAt(i).TransformBy(m); _vertices[i] = new BulgeVertex(new Point2d(p.X, p.Y), _vertices[i].Bulge); }
        }
        /// <summary>
        /// Every segment becomes a straight Line here, bulges included, while the library gives an
        /// Arc for each bulged segment.
        /// </summary>
        public override void Explode(DBObjectCollection entitySet) {
            int n = Closed ? NumberOfVertices : NumberOfVertices - 1;
            for (int i = 0; i < n; i++) entitySet.Add(new Line(GetPoint3dAt(i), GetPoint3dAt((i + 1) % NumberOfVertices)) { Layer = Layer, Color = Color });
        }
    }

    /// <summary>The older two-dimensional polyline entity; callers only test for its type.</summary>
    public class Polyline2d : Curve {
    }

    public class Polyline3d : Curve, IEnumerable<ObjectId> {
        private readonly List<PolylineVertex3d> _vertices = new List<PolylineVertex3d>();
        public Polyline3d() { }
        public ObjectId AppendVertex(PolylineVertex3d vertex) {
            if (Database != null && vertex.Database == null) Database.AddObject(vertex, ObjectId);
            _vertices.Add(vertex);
            return vertex.ObjectId;
        }
        public override Point3d StartPoint { get => _vertices.Count == 0 ? Point3d.Origin : _vertices[0].Position; set { } }
        public override Point3d EndPoint { get => _vertices.Count == 0 ? Point3d.Origin : _vertices[_vertices.Count - 1].Position; set { } }
        protected override IEnumerable<Point3d> ExtentPoints() => _vertices.Select(v => v.Position);
        public override void TransformBy(Matrix3d m) { foreach (var v in _vertices) v.Position = v.Position.TransformBy(m); }
        /// <summary>The ids of the vertices; vertices appended before the polyline was added to a database get one then.</summary>
        public IEnumerator<ObjectId> GetEnumerator() {
            foreach (var v in _vertices.Where(v => v.Database == null && Database != null)) Database.AddObject(v, ObjectId);
            return _vertices.Where(v => !v.IsErased).Select(v => v.ObjectId).ToList().GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PolylineVertex3d : Entity {
        public PolylineVertex3d() { }
        public PolylineVertex3d(Point3d position) { Position = position; }
        public Point3d Position { get; set; }
        protected override IEnumerable<Point3d> ExtentPoints() => new[] { Position };
    }

    public class Solid : Entity {
        private readonly Point3d[] _points = new Point3d[4];
        public Solid() { }
        public Solid(Point3d p0, Point3d p1, Point3d p2, Point3d p3) { _points[0] = p0; _points[1] = p1; _points[2] = p2; _points[3] = p3; }
        protected override IEnumerable<Point3d> ExtentPoints() => _points;
    }

    public struct BulgeVertex {
        public BulgeVertex(Point2d vertex, double bulge) { Vertex = vertex; Bulge = bulge; }
        public Point2d Vertex { get; }
        public double Bulge { get; }
    }

    public class BulgeVertexCollection : IEnumerable {
        private readonly List<BulgeVertex> _vertices;
        internal BulgeVertexCollection(IEnumerable<BulgeVertex> vertices) { _vertices = vertices.ToList(); }
        public int Count => _vertices.Count;
        public BulgeVertex this[int index] => _vertices[index];
        public IEnumerator GetEnumerator() => _vertices.GetEnumerator();
    }

    [Flags] public enum HatchLoopTypes { Default = 0, External = 1, Polyline = 2, Derived = 4, Textbox = 8, Outermost = 16 }
    public enum HatchPatternType { UserDefined = 0, PreDefined = 1, CustomDefined = 2 }

    public class HatchLoop {
        internal HatchLoop(HatchLoopTypes type, BulgeVertexCollection polyline) { LoopType = type; Polyline = polyline; }
        public HatchLoopTypes LoopType { get; }
        public bool IsPolyline => Polyline != null;
        public BulgeVertexCollection Polyline { get; }
    }

    /// <summary>A hatch keeps the outline of each loop as the polyline vertices of its boundary objects.</summary>
    public class Hatch : Entity {
        private readonly List<HatchLoop> _loops = new List<HatchLoop>();
        public bool Associative { get; set; }
        public string PatternName { get; private set; }
        public HatchPatternType PatternType { get; private set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public void SetHatchPattern(HatchPatternType type, string name) { PatternType = type; PatternName = name; }
        /// <summary>
        /// Every loop is stored as a polyline loop built from vertices. A circle becomes two
        /// bulge-1 vertices on its horizontal diameter, and any other non-polyline curve gives only
        /// its start point. The library keeps boundaries that are not polylines as edge loops.
        /// </summary>
        public void AppendLoop(HatchLoopTypes type, ObjectIdCollection ids) {
            var vertices = new List<BulgeVertex>();
            foreach (ObjectId id in ids) {
                if (id.Object is Polyline pl) vertices.AddRange(pl.Vertices);
                else if (id.Object is Circle c) { vertices.Add(new BulgeVertex(new Point2d(c.Center.X - c.Radius, c.Center.Y), 1)); vertices.Add(new BulgeVertex(new Point2d(c.Center.X + c.Radius, c.Center.Y), 1)); }
                else if (id.Object is Curve cu) { vertices.Add(new BulgeVertex(new Point2d(cu.StartPoint.X, cu.StartPoint.Y), 0)); }
            }
            _loops.Add(new HatchLoop(type | HatchLoopTypes.Polyline, new BulgeVertexCollection(vertices)));
        }
        public HatchLoop GetLoopAt(int index) => _loops[index];
        /// <summary>
        /// Does nothing in this stub; the library computes the hatch's pattern lines here.
        /// </summary>
        public void EvaluateHatch(bool underEstimateNumLines) { }
        protected override IEnumerable<Point3d> ExtentPoints() => _loops.SelectMany(l => l.Polyline.Cast<BulgeVertex>()).Select(v => new Point3d(v.Vertex.X, v.Vertex.Y, 0));
    }

    public enum AttachmentPoint {
        TopLeft = 1, TopCenter = 2, TopRight = 3, MiddleLeft = 4, MiddleCenter = 5, MiddleRight = 6, BottomLeft = 7, BottomCenter = 8, BottomRight = 9,
        BaseLeft = 0, BaseCenter = 1 + 20, BaseRight = 2 + 20, BaseAlign = 3 + 20, BaseMid = 4 + 20, BaseFit = 5 + 20, BottomAlign = 6 + 20, BottomMid = 7 + 20, BottomFit = 8 + 20,
        MiddleAlign = 9 + 20, MiddleMid = 10 + 20, MiddleFit = 11 + 20, TopAlign = 12 + 20, TopMid = 13 + 20, TopFit = 14 + 20
    }
    public enum TextHorizontalMode { TextLeft = 0, TextCenter = 1, TextRight = 2, TextAlign = 3, TextMid = 4, TextFit = 5 }
    public enum TextVerticalMode { TextBase = 0, TextBottom = 1, TextVerticalMid = 2, TextTop = 3 }

    /// <summary>A single-line text. Its extents take each character as wide as the text is high.</summary>
    public class DBText : Entity {
        public Point3d Position { get; set; }
        public Point3d AlignmentPoint { get; set; }
        public double Height { get; set; } = 1;
        public double Rotation { get; set; }
        public double WidthFactor { get; set; } = 1;
        public string TextString { get; set; } = string.Empty;
        public ObjectId TextStyleId { get; set; }
        public string TextStyleName => (TextStyleId.Object as TextStyleTableRecord)?.Name ?? "Standard";
        public AttachmentPoint Justify { get; set; } = AttachmentPoint.BaseLeft;
        public TextHorizontalMode HorizontalMode { get; set; }
        public TextVerticalMode VerticalMode { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        internal override void TakeDatabaseDefaults(Database db) { if (TextStyleId.IsNull) TextStyleId = db.Textstyle; }
        protected override IEnumerable<Point3d> ExtentPoints() {
            var width = (TextString?.Length ?? 0) * Height * WidthFactor;
            var x = new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0); var y = new Vector3d(-Math.Sin(Rotation), Math.Cos(Rotation), 0);
            return new[] { Position, Position + x * width, Position + y * Height, Position + x * width + y * Height };
        }
        public override void TransformBy(Matrix3d m) { Position = Position.TransformBy(m); AlignmentPoint = AlignmentPoint.TransformBy(m); }
    }

    public class AttributeDefinition : DBText {
        public string Tag { get; set; }
        public bool Constant { get; set; }
        public bool Invisible { get; set; }
        public bool IsMTextAttributeDefinition { get; set; }
    }

    public class AttributeReference : DBText {
        public string Tag { get; set; }
        public bool Invisible { get; set; }
        public bool IsMTextAttribute { get; set; }
        /// <summary>
        /// Does nothing in this stub; the library rebuilds the attribute's multiline text here.
        /// </summary>
        public void UpdateMTextAttribute() { }
        /// <summary>Takes over the definition's text properties, placed by <paramref name="blockTransform"/>.</summary>
        public void SetAttributeFromBlock(AttributeDefinition definition, Matrix3d blockTransform) {
            Tag = definition.Tag; TextString = definition.TextString; Height = definition.Height; Rotation = definition.Rotation;
            TextStyleId = definition.TextStyleId; Justify = definition.Justify; HorizontalMode = definition.HorizontalMode; VerticalMode = definition.VerticalMode;
            Invisible = definition.Invisible; IsMTextAttribute = definition.IsMTextAttributeDefinition; Layer = definition.Layer; Color = definition.Color;
            Position = definition.Position.TransformBy(blockTransform); AlignmentPoint = definition.AlignmentPoint.TransformBy(blockTransform);
        }
        /// <summary>
        /// Does nothing in this stub, unlike the library, which repositions the attribute by the
        /// block transform.
        /// </summary>
        public void SetAttributeFromBlock(Matrix3d blockTransform) { }
    }

    public class AttributeCollection : IEnumerable<ObjectId> {
        private readonly BlockReference _owner;
        private readonly List<AttributeReference> _attributes = new List<AttributeReference>();
        internal AttributeCollection(BlockReference owner) { _owner = owner; }
        public int Count => _attributes.Count(a => !a.IsErased);
        public ObjectId this[int index] => _attributes.Where(a => !a.IsErased).ElementAt(index).ObjectId;
        public ObjectId AppendAttribute(AttributeReference attribute) {
            if (attribute.Database == null && _owner.Database != null) _owner.Database.AddObject(attribute, _owner.ObjectId);
            attribute.OwnerId = _owner.ObjectId;
            _attributes.Add(attribute);
            return attribute.ObjectId;
        }
        internal IEnumerable<AttributeReference> Attributes => _attributes;
        public IEnumerator<ObjectId> GetEnumerator() {
            foreach (var a in _attributes.Where(a => a.Database == null && _owner.Database != null)) _owner.Database.AddObject(a, _owner.ObjectId);
            return _attributes.Where(a => !a.IsErased).Select(a => a.ObjectId).ToList().GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>An insert of a block table record; its transform is position, rotation about the normal and scale.</summary>
    public class BlockReference : Entity {
        public BlockReference(Point3d position, ObjectId blockTableRecord) {
            Position = position; BlockTableRecord = blockTableRecord; AttributeCollection = new AttributeCollection(this);
        }
        public Point3d Position { get; set; }
        public double Rotation { get; set; }
        public Scale3d ScaleFactors { get; set; } = new Scale3d(1);
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public ObjectId BlockTableRecord { get; set; }
        /// <summary>
        /// Always false in this stub; the library reports whether the referenced block is a dynamic
        /// block.
        /// </summary>
        public bool IsDynamicBlock => false;
        public AttributeCollection AttributeCollection { get; private set; }
        public string Name => (BlockTableRecord.Object as BlockTableRecord)?.Name;

        public Matrix3d BlockTransform {
            get {
                var origin = (BlockTableRecord.Object as BlockTableRecord)?.Origin ?? Point3d.Origin;
                return Matrix3d.Displacement(Position.GetAsVector()) * Matrix3d.Rotation(Rotation, Normal, Point3d.Origin)
                       * ScaleFactors.GetMatrix() * Matrix3d.Displacement(Point3d.Origin - origin);
            }
            set {
                Position = Point3d.Origin.TransformBy(value);
                var x = Vector3d.XAxis.TransformBy(value); var y = Vector3d.YAxis.TransformBy(value); var z = Vector3d.ZAxis.TransformBy(value);
                var sx = x.Length; if (x.CrossProduct(y).DotProduct(z) < 0) sx = -sx;
                ScaleFactors = new Scale3d(sx, y.Length, z.Length);
                Rotation = Math.Atan2(x.Y * Math.Sign(sx), x.X * Math.Sign(sx));
            }
        }

        protected override IEnumerable<Point3d> ExtentPoints() {
            var btr = BlockTableRecord.Object as BlockTableRecord;
            if (btr == null) return new[] { Position };
            var points = new List<Point3d> { Position };
            foreach (ObjectId id in btr) {
                if (id.Object is Entity e && !(e is AttributeDefinition)) {
                    try { var ext = e.GeometricExtents; points.Add(ext.MinPoint.TransformBy(BlockTransform)); points.Add(ext.MaxPoint.TransformBy(BlockTransform)); }
                    catch (Runtime.Exception) { }
                }
            }
            return points;
        }

        public override void TransformBy(Matrix3d m) { BlockTransform = m * BlockTransform; }

        public override void Explode(DBObjectCollection entitySet) {
            if (!(BlockTableRecord.Object is BlockTableRecord btr)) return;
            foreach (ObjectId id in btr)
                if (id.Object is Entity e && !(e is AttributeDefinition)) entitySet.Add(e.GetTransformedCopy(BlockTransform));
        }

        public override object Clone() {
            var copy = (BlockReference)base.Clone();
            copy.AttributeCollection = new AttributeCollection(copy);
            return copy;
        }
    }

    public class RasterImageDef : DBObject {
        private const string DictionaryKey = "ACAD_IMAGE_DICT";
        public string SourceFileName { get; set; }
        public Vector2d Size { get; private set; } = new Vector2d(1, 1);
        /// <summary>Reads the pixel size of the image file.</summary>
        public void Load() {
            using (var image = System.Drawing.Image.FromFile(SourceFileName)) Size = new Vector2d(image.Width, image.Height);
        }
        public static ObjectId GetImageDictionary(Database db) {
            var nod = (DBDictionary)db.NamedObjectsDictionaryId.Object;
            return nod.Contains(DictionaryKey) ? nod.GetAt(DictionaryKey) : ObjectId.Null;
        }
        public static ObjectId CreateImageDictionary(Database db) => ((DBDictionary)db.NamedObjectsDictionaryId.Object).SetAt(DictionaryKey, new DBDictionary());
        public static string SuggestName(DBDictionary dictionary, string fileName) {
            var name = System.IO.Path.GetFileNameWithoutExtension(fileName); var candidate = name; int i = 1;
            while (dictionary.Contains(candidate)) candidate = name + "(" + i++ + ")";
            return candidate;
        }
    }

    public class RasterImage : Entity {
        public ObjectId ImageDefId { get; set; }
        public CoordinateSystem3d Orientation { get; set; }
        public double Rotation { get; set; }
        public bool ShowImage { get; set; }
        public void AssociateRasterDef(RasterImageDef definition) { ImageDefId = definition.ObjectId; }
        protected override IEnumerable<Point3d> ExtentPoints() => new[] { Orientation.Origin, Orientation.Origin + Orientation.Xaxis + Orientation.Yaxis };
    }
}

namespace Teigha.GraphicsInterface {
    public struct FontDescriptor {
        public FontDescriptor(string typeFace, bool bold, bool italic, int characterSet, int pitchAndFamily) {
            TypeFace = typeFace; Bold = bold; Italic = italic; CharacterSet = characterSet; PitchAndFamily = pitchAndFamily;
        }
        public string TypeFace { get; }
        public bool Bold { get; }
        public bool Italic { get; }
        public int CharacterSet { get; }
        public int PitchAndFamily { get; }
    }
}
