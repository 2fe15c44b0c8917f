// Stand-in for the Revit API (RevitAPI.dll): a document that keeps its elements and, for a family
// document, its family parameters with their values and formulas.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public static ElementId InvalidElementId { get; } = new ElementId(-1);

        public int IntegerValue { get; }

        public long Value => IntegerValue;

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();
    }

    public class Element
    {
        private readonly Dictionary<string, Parameter> _parameters = new Dictionary<string, Parameter>();

        private readonly Dictionary<BuiltInParameter, Parameter> _builtInParameters = new Dictionary<BuiltInParameter, Parameter>();

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;

        /// <summary>
        /// The id of the element's type; an element without one has InvalidElementId.
        /// </summary>
        public ElementId TypeId { get; set; } = ElementId.InvalidElementId;

        public ParameterSet Parameters
        {
            get
            {
                var set = new ParameterSet();
                set.AddRange(_parameters.Values);
                return set;
            }
        }

        public ElementId GetTypeId() => TypeId;

        public Parameter get_Parameter(BuiltInParameter parameterId) => _builtInParameters.TryGetValue(parameterId, out var p) ? p : null;

        /// <summary>
        /// Gives the element a built-in parameter with its display string and internal unit.
        /// </summary>
        public Parameter SetBuiltInParameter(BuiltInParameter parameterId, string value, ForgeTypeId unit = null)
        {
            return _builtInParameters[parameterId] = new Parameter(new Definition(parameterId.ToString()), value, unit);
        }
        public Document Document { get; internal set; }
        public string Name { get; set; } = "";
        public Category Category { get; set; }

        public Parameter LookupParameter(string name) => _parameters.TryGetValue(name, out var p) ? p : null;

        /// <summary>
        /// Gives the element a parameter (what a family instance gets from its family).
        /// </summary>
        public Parameter AddParameter(string name, string value)
        {
            return _parameters[name] = new Parameter(new Definition(name), value);
        }

        public Parameter GetParameter(string name) => LookupParameter(name);

        /// <summary>
        /// Where the element is placed: its creation geometry moved and rotated by ElementTransformUtils.
        /// </summary>
        internal Transform Placement { get; set; } = Transform.Identity;

        /// <summary>
        /// This base stub gives an empty GeometryElement for any options; Revit gives the element's
        /// geometry, or null when it has none.
        /// </summary>
        public virtual GeometryElement get_Geometry(Options options) => new GeometryElement();
    }

    public class ElementSet : List<Element>
    {
    }

    public class Definition
    {
        public Definition(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class Parameter
    {
        private string _value;

        private readonly ForgeTypeId _unit;

        public Parameter(Definition definition, string value, ForgeTypeId unit = null)
        {
            Definition = definition;
            _value = value;
            _unit = unit;
        }

        public ForgeTypeId GetUnitTypeId() => _unit ?? UnitTypeId.Feet;

        public string AsValueString() => _value;

        public Definition Definition { get; }

        public string AsString() => _value;

        /// <summary>
        /// Always stores the text and returns true; Revit does not set a read-only parameter.
        /// </summary>
        public bool Set(string value)
        {
            _value = value;
            return true;
        }

        public StorageType StorageType { get; set; } = StorageType.String;

        /// <summary>
        /// Each typed Set switches StorageType to its own type; in Revit a parameter's storage type
        /// is fixed and read-only.
        /// </summary>
        public bool Set(double value)
        {
            StorageType = StorageType.Double;
            return Set(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public bool Set(int value)
        {
            StorageType = StorageType.Integer;
            return Set(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public bool Set(ElementId value)
        {
            StorageType = StorageType.ElementId;
            return Set(value.IntegerValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public double AsDouble() => double.Parse(_value, System.Globalization.CultureInfo.InvariantCulture);

        public int AsInteger() => int.Parse(_value, System.Globalization.CultureInfo.InvariantCulture);

        public ElementId AsElementId() => new ElementId(AsInteger());
    }

    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        private int _nextId = 1;

        /// <summary>
        /// Revit's Document has no public constructor, and documents come from the application;
        /// here one is built directly from a title and its kind.
        /// </summary>
        public Document(string title, bool isFamilyDocument)
        {
            Title = title;
            IsFamilyDocument = isFamilyDocument;
            if (isFamilyDocument)
                FamilyManager = new FamilyManager(this);
        }

        public string Title { get; }
        public string PathName { get; internal set; } = "";
        public bool IsFamilyDocument { get; }
        public FamilyManager FamilyManager { get; }

        /// <summary>
        /// The transaction that is open, if any; changes need one.
        /// </summary>
        public Transaction ActiveTransaction { get; internal set; }

        public bool IsModifiable => ActiveTransaction != null;

        public IEnumerable<Element> Elements => _elements.Values;

        public BindingMap ParameterBindings { get; } = new BindingMap();

        /// <summary>
        /// A null id gives null here; Revit throws ArgumentNullException.
        /// </summary>
        public Element GetElement(ElementId id) => id != null && _elements.TryGetValue(id, out var e) ? e : null;

        /// <summary>
        /// Removes only this element and returns nothing; Revit's Delete also removes dependent
        /// elements and returns the ids it deleted.
        /// </summary>
        public void Delete(ElementId id)
        {
            CheckModifiable();
            _elements.Remove(id);
        }

        /// <summary>
        /// Adds a new element to the document, as the creation methods do.
        /// </summary>
        public T Add<T>(T element) where T : Element
        {
            CheckModifiable();
            element.Id = new ElementId(_nextId++);
            element.Document = this;
            _elements.Add(element.Id, element);
            return element;
        }

        internal void CheckModifiable()
        {
            if (!IsModifiable)
                throw new Autodesk.Revit.Exceptions.ModificationOutsideTransactionException("Attempt to modify the model outside of transaction.");
        }

        private Autodesk.Revit.ApplicationServices.Application _application;
        private Family _ownerFamily;

        public Autodesk.Revit.ApplicationServices.Application Application
        {
            get => _application ?? (_application = new Autodesk.Revit.ApplicationServices.Application());
            internal set => _application = value;
        }

        public Autodesk.Revit.Creation.FamilyItemFactory FamilyCreate => IsFamilyDocument ? new Autodesk.Revit.Creation.FamilyItemFactory(this) : null;

        /// <summary>
        /// The family that a family document defines, with its family-wide built-in parameters.
        /// </summary>
        public Family OwnerFamily
        {
            get
            {
                if (!IsFamilyDocument)
                    return null;
                if (_ownerFamily == null)
                {
                    _ownerFamily = new Family { Name = Title, Document = this };
                    _ownerFamily.SetBuiltInParameter(BuiltInParameter.OMNICLASS_CODE, "");
                    _ownerFamily.SetBuiltInParameter(BuiltInParameter.UNIFORMAT_CODE, "");
                    _ownerFamily.SetBuiltInParameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE, "0");
                }
                return _ownerFamily;
            }
        }

        /// <summary>
        /// No Revit file format is written: the stand-in saves a plain text listing of the family
        /// (its built-in family parameters, types, family parameters with their value or formula, and
        /// elements).
        /// </summary>
        public void SaveAs(string filepath)
        {
            var lines = new List<string> { "Family: " + Title };
            if (IsFamilyDocument)
            {
                lines.AddRange(new[] { BuiltInParameter.OMNICLASS_CODE, BuiltInParameter.UNIFORMAT_CODE, BuiltInParameter.FAMILY_CONTENT_PART_TYPE }
                    .Select(p => p + " = " + OwnerFamily.get_Parameter(p).AsString()));
                lines.AddRange(FamilyManager.Types.Select(t => "Type: " + t.Name));
                lines.AddRange(FamilyManager.GetParameters().Select(p => "Parameter: " + p.Definition.Name + (p.Formula != null ? " := " + p.Formula : " = " + Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture))));
            }
            lines.AddRange(Elements.Select(e => "Element " + e.Id + ": " + e.GetType().Name + " " + e.Name));
            System.IO.File.WriteAllLines(filepath, lines);
            PathName = filepath;
        }

        /// <summary>
        /// Closes nothing, ignores saveModified and always returns true; Revit closes the document.
        /// </summary>
        public bool Close(bool saveModified) => true;
    }

    public class SketchPlane : Element
    {
        private Plane _plane;

        public static SketchPlane Create(Document document, Plane plane) => document.Add(new SketchPlane { _plane = plane });

        public Plane GetPlane() => _plane;
    }

    public class Family : Element
    {
        private readonly List<ElementId> _symbols = new List<ElementId>();

        public ISet<ElementId> GetFamilySymbolIds() => new HashSet<ElementId>(_symbols);

        /// <summary>
        /// Adds a type of this family to its document.
        /// </summary>
        public FamilySymbol AddSymbol(string name)
        {
            var symbol = Document.Add(new FamilySymbol { Name = name, Family = this });
            _symbols.Add(symbol.Id);
            return symbol;
        }
    }

    public class FamilySymbol : Element
    {
        public Family Family { get; internal set; }
        public string FamilyName => Family?.Name ?? "";
    }

    public struct Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
    }

    public class Material : Element
    {
        public Color Color { get; set; }
        public Color CutForegroundPatternColor { get; set; }
        public Color SurfaceForegroundPatternColor { get; set; }
        public int Transparency { get; set; }

        public static ElementId Create(Document document, string name) => document.Add(new Material { Name = name }).Id;

        public string MaterialClass { get; set; }
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class ModificationOutsideTransactionException : System.InvalidOperationException
    {
        public ModificationOutsideTransactionException(string message) : base(message)
        {
        }
    }
}
