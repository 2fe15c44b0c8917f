// Stand-in for the Revit API (RevitAPI.dll): the family parameters of a family document, their
// formulas and values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Imitates Revit's family manager, which keeps lists of parameters and types and stores each
    /// set value, formula or reporting flag on the parameter itself.
    /// </summary>
    public class ForgeTypeId
    {
        public ForgeTypeId(string typeId)
        {
            TypeId = typeId;
        }

        public string TypeId { get; }

        public bool Empty() => string.IsNullOrEmpty(TypeId);

        public override bool Equals(object obj) => obj is ForgeTypeId other && other.TypeId == TypeId;
        public override int GetHashCode() => (TypeId ?? "").GetHashCode();
        public override string ToString() => TypeId;
    }

    public static class SpecTypeId
    {
        public static ForgeTypeId Length { get; } = new ForgeTypeId("autodesk.spec.aec:length-2.0.0");
        public static ForgeTypeId Number { get; } = new ForgeTypeId("autodesk.spec:number-2.0.0");

        public static class String
        {
            public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.spec:string.text-2.0.0");
            public static ForgeTypeId Url { get; } = new ForgeTypeId("autodesk.spec:string.url-2.0.0");
        }

        public static class Int
        {
            public static ForgeTypeId Integer { get; } = new ForgeTypeId("autodesk.spec:int.integer-2.0.0");
        }
    }

    public class FamilyParameter
    {
        internal FamilyParameter(string name, ForgeTypeId group, ForgeTypeId dataType, bool isInstance)
        {
            Definition = new Definition(name);
            Group = group;
            DataType = dataType;
            IsInstance = isInstance;
        }

        public Definition Definition { get; }
        public ForgeTypeId Group { get; }
        public ForgeTypeId DataType { get; }
        public bool IsInstance { get; }
        public bool IsReporting { get; internal set; }
        public string Formula { get; internal set; }

        /// <summary>
        /// The value of the current type, set by FamilyManager.Set.
        /// </summary>
        public object Value { get; internal set; }
    }

    public class FamilyManager
    {
        private readonly Document _document;
        private readonly List<FamilyParameter> _parameters = new List<FamilyParameter>();

        internal FamilyManager(Document document)
        {
            _document = document;
        }

        public IList<FamilyParameter> GetParameters() => _parameters.ToList();

        public FamilyParameter get_Parameter(string name) => _parameters.FirstOrDefault(p => p.Definition.Name == name);

        public FamilyParameter AddParameter(string parameterName, ForgeTypeId groupTypeId, ForgeTypeId specTypeId, bool isInstance)
        {
            _document.CheckModifiable();
            if (get_Parameter(parameterName) != null)
                throw new InvalidOperationException("Parameter '" + parameterName + "' already exists.");
            var parameter = new FamilyParameter(parameterName, groupTypeId, specTypeId, isInstance);
            _parameters.Add(parameter);
            return parameter;
        }

        public void MakeReporting(FamilyParameter familyParameter)
        {
            _document.CheckModifiable();
            familyParameter.IsReporting = true;
        }

        public void SetFormula(FamilyParameter familyParameter, string formula)
        {
            _document.CheckModifiable();
            // The formula is stored unchecked here; Revit rejects a formula it cannot parse.
            familyParameter.Formula = formula;
        }

        public void Set(FamilyParameter familyParameter, string value)
        {
            // One value per parameter is kept whatever the current type; Revit stores it per type
            // and throws when there is no current type.
            _document.CheckModifiable();
            familyParameter.Value = value;
        }

        public void Set(FamilyParameter familyParameter, double value)
        {
            _document.CheckModifiable();
            familyParameter.Value = value;
        }

        private readonly List<FamilyType> _types = new List<FamilyType>();

        public IEnumerable<FamilyType> Types => _types;

        public FamilyType CurrentType { get; set; }

        public FamilyType NewType(string typeName)
        {
            _document.CheckModifiable();
            if (_types.Any(t => t.Name == typeName))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The type name '" + typeName + "' is already in use.");
            var type = new FamilyType(typeName);
            // Unlike Revit, the new type does not become CurrentType.
            _types.Add(type);
            return type;
        }
    }
}
