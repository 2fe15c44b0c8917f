/*
 * Maps each RalmeriaUnitType to its localized short or long display name from the resources. Only
 * Pieces and Meter are mapped, and both methods throw NotImplementedException for any other value.
 */
using System;
using Talrovel.Revit.Ralmeria.Properties;

namespace Talrovel.Revit.Ralmeria.Models
{
	public static class RalmeriaUnitTypeExtensions
	{
		public static string GetShortUnitName(this RalmeriaUnitType unitType)
		{
			switch (unitType)
			{
				case RalmeriaUnitType.Pieces:
					return Resources.UnitPieces;
				case RalmeriaUnitType.Meter:
					return Resources.UnitMeter;
				// Also reached for values cast from integers outside the enum.
				default:
					throw new NotImplementedException($"RalmeriaUnitType '{unitType}' is currently not supported.");
			}
		}

		public static string GetLongUnitName(this RalmeriaUnitType unitType)
		{
			switch (unitType)
			{
				case RalmeriaUnitType.Pieces:
					return Resources.UnitNamePieces;
				case RalmeriaUnitType.Meter:
					return Resources.UnitNameMeter;
				default:
					throw new NotImplementedException($"RalmeriaUnitType '{unitType}' is currently not supported.");
			}
		}
	}
}
