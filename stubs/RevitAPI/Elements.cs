// Stand-in for the Revit API (RevitAPI.dll): element types and categories, built-in parameters,
// units, pipes and the element collector, as the plug-ins read them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Imitates Revit element classes, unit conversion and a collector whose filters narrow the
    /// document's elements lazily until enumeration. BuiltInParameter members count up from zero
    /// here, unlike Revit's negative values.
    /// </summary>
    public enum BuiltInParameter
    {
        INVALID = -1,
        CURVE_ELEM_LENGTH,
        RBS_PIPE_DIAMETER_PARAM,
        RBS_REFERENCE_INSULATION_THICKNESS,
        RBS_INSULATION_MATERIAL_PARAM,
        OMNICLASS_CODE,
        UNIFORMAT_CODE,
        FAMILY_CONTENT_PART_TYPE,
        CONNECTOR_RADIUS
    }

    public class Category
    {
        /// <summary>
        /// Revit has no public constructor for Category.
        /// </summary>
        public Category(ElementId id, string name)
        {
            Id = id;
            Name = name;
        }

        public ElementId Id { get; }
        public string Name { get; }
        public BuiltInCategory BuiltInCategory { get; set; } = BuiltInCategory.INVALID;
    }

    public class ElementType : Element
    {
        public string FamilyName { get; set; } = "";
    }

    public class ParameterSet : List<Parameter>
    {
    }

    public static class UnitTypeId
    {
        public static ForgeTypeId Meters { get; } = new ForgeTypeId("autodesk.unit.unit:meters-1.0.1");
        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("autodesk.unit.unit:millimeters-1.0.1");
        public static ForgeTypeId Feet { get; } = new ForgeTypeId("autodesk.unit.unit:feet-1.0.1");
    }

    public static class UnitUtils
    {
        private static readonly Dictionary<ForgeTypeId, double> MetersPerUnit = new Dictionary<ForgeTypeId, double>
        {
            { UnitTypeId.Meters, 1.0 },
            { UnitTypeId.Millimeters, 0.001 },
            { UnitTypeId.Feet, 0.3048 }
        };

        public static double Convert(double value, ForgeTypeId currentUnit, ForgeTypeId desiredUnit)
        {
            // Only meters, millimeters and feet convert in this stub; other units that Revit
            // converts throw here.
            if (!MetersPerUnit.TryGetValue(currentUnit, out var from) || !MetersPerUnit.TryGetValue(desiredUnit, out var to))
                throw new ArgumentException("The units are not convertible.");
            return value * from / to;
        }

        /// <summary>
        /// Converts a value from the internal unit (feet) into the given unit.
        /// </summary>
        public static double ConvertFromInternalUnits(double value, ForgeTypeId desiredUnit) => Convert(value, UnitTypeId.Feet, desiredUnit);
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        /// <summary>
        /// Enumerating with no filter applied lists every element here, where Revit throws.
        /// </summary>
        public IEnumerator<Element> GetEnumerator() => _elements.ToList().GetEnumerator();

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            _elements = _elements.Where(e => e.Category != null && e.Category.BuiltInCategory == category);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            _elements = _elements.Where(e => !(e is ElementType));
            return this;
        }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            _elements = _elements.Where(filter.PassesFilter);
            return this;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class FamilyInstance : Element
    {
        public FamilySymbol Symbol { get; set; }
        public MEPModel MEPModel { get; set; }
        public Location Location { get; set; }
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public class Pipe : Element
    {
        public ConnectorManager ConnectorManager { get; } = new ConnectorManager();
    }

    public class PipeInsulation : Element
    {
    }
}
