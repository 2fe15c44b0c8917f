namespace Talrovel.Material.CharacteristicCurves.Extensions
{
	using System;

	using Talrovel.Material.CharacteristicCurves.Model.CurveTypes;
	using Talrovel.Material.TechnicalData.HeizungsArmaturen;

	/// <summary>
	/// Maps curve types and valve settings to the values the curves are drawn for.
	/// </summary>
	public static class CurveTypeExtensions
	{
		/// <summary>
		/// The control difference in K of a <see cref="Regeldifferenz"/> sub curve; null for any other curve type.
		/// </summary>
		public static double? TryGetRegelDifferenzFromCurveType(this Enum curveType)
		{
			switch (curveType)
			{
				case Regeldifferenz.RegelDifferenz1K:
					return 1;
				case Regeldifferenz.RegelDifferenz2K:
					return 2;
				default:
					return null;
			}
		}

		/// <summary>
		/// True for a numeric setting with a whole-number value that is no intermediate step.
		/// </summary>
		public static bool IstGanzzahligUndKeinZwischenschritt(this VentilEinstellung ventilEinstellung)
		{
			var wert = ventilEinstellung.EinstellungNumerisch;
			return wert != null && !ventilEinstellung.IsZwischenschritt && Math.Abs(wert.Value - Math.Round(wert.Value)) < 1e-9;
		}
	}
}
