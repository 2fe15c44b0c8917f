namespace Talrovel.Material.CharacteristicCurves.Model
{
	using System;
	using System.Collections.Generic;

	using OxyPlot.Axes;

	/// <inheritdoc />
	public class AlphanumericAxis : LinearAxis
	{
		/// <summary>
		/// Enthält die Labels, die jedem Hauptintervall der Achse zugeordnet werden sollen.
		/// </summary>
		public List<string> Labels { get; } = new();

		/// <inheritdoc />
		protected override string FormatValueOverride( double x )
		{
			int labelIndex = ( int )Math.Round( x );
			if ( labelIndex >= 0 && labelIndex < this.Labels.Count )
			{
				return this.Labels[ labelIndex ];
			}

			return "";
		}
	}
}
