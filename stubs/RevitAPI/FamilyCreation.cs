// Stand-in for the Revit API (RevitAPI.dll): what a family generator creates in a family document:
// profiles, extrusions, revolutions, sweeps, swept blends and groups (forms keep their profiles and a
// placement that ElementTransformUtils moves and rotates; no solid is computed, the geometry of an
// extrusion is its two planar end faces), materials filters, family types and pipe connectors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Imitates Revit family creation. FamilyItemFactory adds forms and groups to the document, and
    /// ElementTransformUtils composes a transform into an element's placement and repeats it on
    /// each group member. CreatePipeConnector reads the computed end faces of a form to place a
    /// piping connector.
    /// </summary>
    public class CurveArray : IEnumerable<Curve>
    {
        private readonly List<Curve> _curves = new List<Curve>();

        public void Append(Curve curve) => _curves.Add(curve);

        public int Size => _curves.Count;

        public bool IsEmpty => _curves.Count == 0;

        public Curve get_Item(int index) => _curves[index];

        public IEnumerator<Curve> GetEnumerator() => _curves.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CurveArrArray : IEnumerable<CurveArray>
    {
        private readonly List<CurveArray> _arrays = new List<CurveArray>();

        public void Append(CurveArray curveArray) => _arrays.Add(curveArray);

        public int Size => _arrays.Count;

        public CurveArray get_Item(int index) => _arrays[index];

        public IEnumerator<CurveArray> GetEnumerator() => _arrays.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class SweepProfile
    {
    }

    public class CurveLoopsProfile : SweepProfile
    {
        public CurveLoopsProfile(CurveArrArray profile)
        {
            Profile = profile;
        }

        public CurveArrArray Profile { get; }
    }

    public enum ProfilePlaneLocation
    {
        Start,
        End
    }

    public enum FamilyElementVisibilityType
    {
        Model,
        ViewSpecific
    }

    public class FamilyElementVisibility
    {
        public FamilyElementVisibility(FamilyElementVisibilityType type)
        {
            VisibilityType = type;
        }

        public FamilyElementVisibilityType VisibilityType { get; }
        public bool IsShownInCoarse { get; set; } = true;
        public bool IsShownInMedium { get; set; } = true;
        public bool IsShownInFine { get; set; } = true;
    }

    /// <summary>
    /// A solid or void form of a family, on its sketch plane.
    /// </summary>
    public abstract class GenericForm : Element
    {
        private FamilyElementVisibility _visibility = new FamilyElementVisibility(FamilyElementVisibilityType.Model);

        protected GenericForm(bool isSolid, SketchPlane sketchPlane)
        {
            IsSolid = isSolid;
            SketchPlane = sketchPlane;
            AddParameter("Material", "-1").StorageType = StorageType.ElementId;
        }

        public bool IsSolid { get; }

        public SketchPlane SketchPlane { get; }

        public FamilyElementVisibility GetVisibility() => _visibility;

        public void SetVisibility(FamilyElementVisibility visibility) => _visibility = visibility;

        /// <summary>
        /// Where a point of the form's sketch lies in the family: the sketch plane's basis, then the
        /// form's own placement.
        /// </summary>
        protected XYZ ToFamily(XYZ sketchPoint)
        {
            var plane = SketchPlane?.GetPlane();
            var point = plane == null ? sketchPoint : plane.Origin + plane.XVec * sketchPoint.X + plane.YVec * sketchPoint.Y + plane.Normal * sketchPoint.Z;
            return Placement.OfPoint(point);
        }
    }

    public class Extrusion : GenericForm
    {
        internal Extrusion(bool isSolid, CurveArrArray profile, SketchPlane sketchPlane, double end)
            : base(isSolid, sketchPlane)
        {
            Sketch = profile;
            EndOffset = end;
        }

        public CurveArrArray Sketch { get; }
        public double StartOffset { get; set; }
        public double EndOffset { get; set; }

        /// <summary>
        /// The start and end faces of the extrusion, at the centres of its profile.
        /// </summary>
        public override GeometryElement get_Geometry(Options options)
        {
            var points = Sketch.SelectMany(a => a).SelectMany(c => new[] { c.GetEndPoint(0), c.GetEndPoint(1) }).ToList();
            var centre = points.Count == 0 ? XYZ.Zero : points.Aggregate(XYZ.Zero, (s, p) => s + p) / points.Count;
            var normal = Placement.OfVector(SketchPlane?.GetPlane()?.Normal ?? XYZ.BasisZ);
            var solid = new Solid();
            solid.Faces.Add(new PlanarFace(ToFamily(new XYZ(centre.X, centre.Y, StartOffset)), normal.Negate(), options?.ComputeReferences == true ? new Reference(this) : null));
            solid.Faces.Add(new PlanarFace(ToFamily(new XYZ(centre.X, centre.Y, EndOffset)), normal, options?.ComputeReferences == true ? new Reference(this) : null));
            var geometry = new GeometryElement();
            geometry.Add(solid);
            return geometry;
        }
    }

    public class Revolution : GenericForm
    {
        internal Revolution(bool isSolid, CurveArrArray profile, SketchPlane sketchPlane, Line axis, double startAngle, double endAngle)
            : base(isSolid, sketchPlane)
        {
            Sketch = profile;
            Axis = axis;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public CurveArrArray Sketch { get; }
        public Line Axis { get; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
    }

    public class Sweep : GenericForm
    {
        internal Sweep(bool isSolid, CurveArray path, SketchPlane sketchPlane, SweepProfile profile)
            : base(isSolid, sketchPlane)
        {
            Path = path;
            ProfileSketch = profile;
        }

        public CurveArray Path { get; }
        public SweepProfile ProfileSketch { get; }
    }

    public class SweptBlend : GenericForm
    {
        internal SweptBlend(bool isSolid, Curve path, SketchPlane sketchPlane, SweepProfile bottomProfile, SweepProfile topProfile)
            : base(isSolid, sketchPlane)
        {
            PathCurve = path;
            BottomProfile = bottomProfile;
            TopProfile = topProfile;
        }

        public Curve PathCurve { get; }
        public SweepProfile BottomProfile { get; }
        public SweepProfile TopProfile { get; }
    }

    public class Group : Element
    {
        private readonly List<ElementId> _members;

        internal Group(IEnumerable<ElementId> members)
        {
            _members = members.ToList();
        }

        public IList<ElementId> GetMemberIds() => _members.ToList();
    }

    public static class ElementTransformUtils
    {
        /// <summary>
        /// Rotates the element about the axis line (through its start point) by the angle in radians;
        /// the members of a group turn with it.
        /// </summary>
        public static void RotateElement(Document document, ElementId elementId, Line axis, double angle)
        {
            var p = axis.GetEndPoint(0);
            var rotation = Transform.CreateTranslation(p).Multiply(Transform.CreateRotation(axis.Direction, angle)).Multiply(Transform.CreateTranslation(p.Negate()));
            Apply(document, elementId, rotation);
        }

        public static void MoveElement(Document document, ElementId elementId, XYZ translation)
        {
            Apply(document, elementId, Transform.CreateTranslation(translation));
        }

        private static void Apply(Document document, ElementId elementId, Transform transform)
        {
            document.CheckModifiable();
            var element = document.GetElement(elementId) ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The element does not exist in the document.");
            element.Placement = transform.Multiply(element.Placement);
            if (element is Group group)
                foreach (var member in group.GetMemberIds())
                    Apply(document, member, transform);
        }
    }

    public class Options
    {
        public bool ComputeReferences { get; set; }
    }

    public abstract class GeometryObject
    {
    }

    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> _objects = new List<GeometryObject>();

        internal void Add(GeometryObject geometryObject) => _objects.Add(geometryObject);

        public IEnumerator<GeometryObject> GetEnumerator() => _objects.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Solid : GeometryObject
    {
        public FaceArray Faces { get; } = new FaceArray();
    }

    public class FaceArray : IEnumerable
    {
        private readonly List<Face> _faces = new List<Face>();

        internal void Add(Face face) => _faces.Add(face);

        public int Size => _faces.Count;

        public IEnumerator GetEnumerator() => _faces.GetEnumerator();
    }

    public abstract class Face : GeometryObject
    {
        protected Face(Reference reference)
        {
            Reference = reference;
        }

        public Reference Reference { get; }
    }

    public class PlanarFace : Face
    {
        internal PlanarFace(XYZ origin, XYZ faceNormal, Reference reference)
            : base(reference)
        {
            Origin = origin;
            FaceNormal = faceNormal;
        }

        public XYZ Origin { get; }
        public XYZ FaceNormal { get; }
    }

    public class Reference
    {
        internal Reference(Element element)
        {
            ElementId = element.Id;
        }

        public ElementId ElementId { get; }
    }

    public abstract class ElementFilter
    {
        public abstract bool PassesFilter(Element element);
    }

    public class ElementClassFilter : ElementFilter
    {
        private readonly Type _type;

        public ElementClassFilter(Type type)
        {
            _type = type;
        }

        public override bool PassesFilter(Element element) => _type.IsInstanceOfType(element);
    }

    public class FamilyType
    {
        internal FamilyType(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// A connector of a family, placed on a planar face of one of its forms.
    /// </summary>
    public class ConnectorElement : Element
    {
        public Domain Domain { get; private set; }

        public Autodesk.Revit.DB.Plumbing.PipeSystemType SystemClassification { get; private set; }

        public XYZ Origin { get; private set; }

        public XYZ Direction { get; private set; }

        public static ConnectorElement CreatePipeConnector(Document document, Autodesk.Revit.DB.Plumbing.PipeSystemType pipeSystemType, Reference planarFace)
        {
            if (planarFace == null)
                throw new Autodesk.Revit.Exceptions.ArgumentNullException("planarFace");
            // Only the element id of the reference is used, so the connector takes the first
            // planar face whatever face was picked; for an extrusion that is its start face at the
            // profile centre. Revit uses the referenced face itself. A reference to an element
            // missing from the document leaves Origin and Direction null here.
            var face = document.GetElement(planarFace.ElementId)?.get_Geometry(new Options { ComputeReferences = true })
                .OfType<Solid>().SelectMany(s => s.Faces.Cast<Face>()).OfType<PlanarFace>().FirstOrDefault();
            var connector = document.Add(new ConnectorElement { Domain = Domain.DomainPiping, SystemClassification = pipeSystemType, Origin = face?.Origin, Direction = face?.FaceNormal });
            connector.SetBuiltInParameter(BuiltInParameter.CONNECTOR_RADIUS, "0").StorageType = StorageType.Double;
            return connector;
        }
    }
}

namespace Autodesk.Revit.Creation
{
    /// <summary>
    /// Creates the forms of a family document.
    /// </summary>
    public class FamilyItemFactory
    {
        private readonly Document _document;

        internal FamilyItemFactory(Document document)
        {
            _document = document;
        }

        public Extrusion NewExtrusion(bool isSolid, CurveArrArray profile, SketchPlane sketchPlane, double end)
            => _document.Add(new Extrusion(isSolid, CheckProfile(profile), sketchPlane, end));

        public Revolution NewRevolution(bool isSolid, CurveArrArray profile, SketchPlane sketchPlane, Line axis, double startAngle, double endAngle)
            => _document.Add(new Revolution(isSolid, CheckProfile(profile), sketchPlane, axis, startAngle, endAngle));

        public Sweep NewSweep(bool isSolid, CurveArray path, SketchPlane pathPlane, SweepProfile profile, int profileLocationCurveIndex, ProfilePlaneLocation profilePlaneLocation)
        {
            if (path == null || path.IsEmpty || profileLocationCurveIndex < 0 || profileLocationCurveIndex >= path.Size)
                throw new Autodesk.Revit.Exceptions.ArgumentException("The sweep path is empty or the profile location is not on it.");
            return _document.Add(new Sweep(isSolid, path, pathPlane, profile));
        }

        public SweptBlend NewSweptBlend(bool isSolid, Curve path, SketchPlane pathPlane, SweepProfile bottomProfile, SweepProfile topProfile)
            => _document.Add(new SweptBlend(isSolid, path, pathPlane, bottomProfile, topProfile));

        public Group NewGroup(ICollection<ElementId> elementIds)
        {
            if (elementIds == null || elementIds.Count == 0 || elementIds.Any(id => _document.GetElement(id) == null))
                throw new Autodesk.Revit.Exceptions.ArgumentException("A group needs elements of the document.");
            return _document.Add(new Group(elementIds));
        }

        private static CurveArrArray CheckProfile(CurveArrArray profile)
        {
            // Only missing or empty loops are rejected; unlike Revit, curves that do not close a
            // loop pass this check.
            if (profile == null || profile.Size == 0 || profile.Any(loop => loop.IsEmpty))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The profile has no closed loop.");
            return profile;
        }
    }

    /// <summary>
    /// The application's factory of geometry objects.
    /// </summary>
    public class Application
    {
        public Options NewGeometryOptions() => new Options();

        public CurveLoopsProfile NewCurveLoopsProfile(CurveArrArray curveLoops) => new CurveLoopsProfile(curveLoops);
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class ArgumentException : System.ArgumentException
    {
        public ArgumentException(string message) : base(message)
        {
        }
    }

    public class ArgumentNullException : System.ArgumentNullException
    {
        public ArgumentNullException(string paramName) : base(paramName)
        {
        }
    }
}
