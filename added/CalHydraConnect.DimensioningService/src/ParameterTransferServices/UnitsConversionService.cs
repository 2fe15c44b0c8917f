using Autodesk.Revit.DB;

namespace CalHydraConnect.DimensioningService.ParameterTransferServices
{
    /// <summary>
    /// Which Talrovel units a Revit parameter's value can be given in.
    /// </summary>
    public class UnitsConversionService
    {
        public string[] GetMatchingTalrovelUnitsForRevitParameter(Parameter parameter)
        {
            if (parameter.StorageType != StorageType.Double)
                return new string[0];

            // Lengths (the internal unit is feet) convert to every length unit.
            var unit = parameter.GetUnitTypeId();
            if (unit.Equals(UnitTypeId.Feet) || unit.Equals(UnitTypeId.Meters) || unit.Equals(UnitTypeId.Millimeters))
                return new[] { "m", "mm" };

            return new string[0];
        }
    }
}
