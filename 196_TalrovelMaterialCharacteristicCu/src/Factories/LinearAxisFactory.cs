/*
 * Builds OxyPlot LinearAxis objects for a characteristic-curve plot: the x axis sits at the bottom
 * and the y axis on the left. Both methods copy the given range and title, and take the title
 * distance and gridline styling from the shared options, so the logarithmic factory can be swapped
 * in and only the scale type changes.
 */
using OxyPlot.Axes;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
	internal class LinearAxisFactory : AxisFactory
	{
		/// <summary>
		/// Erstellt eine x-Achse in linearer Darstellung.
		/// </summary>
		public override Axis CreateXAxis(
			double xMinInUnit,
			double xMaxInUnit,
			Model.CharacteristicCurveOptions options,
			string title)
		{
			// Minimum and Maximum fix the visible range directly, so the caller must pass values
			// already converted to the display unit; nothing is converted here.
			var xAchse = new LinearAxis
			{
				Position = AxisPosition.Bottom,
				Title = title,
				Minimum = xMinInUnit,
				Maximum = xMaxInUnit,
				AxisTitleDistance = options.AxisTitleDistance,
				MajorGridlineStyle = options.MajorGridlineStyle,
				MajorGridlineColor = options.MajorGridlineColor,
				MinorGridlineStyle = options.MinorGridlineStyle
			};

			return xAchse;
		}

		/// <summary>
		/// Erstellt eine y-Achse in linearer Darstellung.
		/// </summary>
		public override Axis CreateYAxis(
			double yMinInUnit,
			double yMaxInUnit,
			Model.CharacteristicCurveOptions options,
			string title)
		{
			var yAchse = new LinearAxis
			{
				Position = AxisPosition.Left,
				Title = title,
				Minimum = yMinInUnit,
				Maximum = yMaxInUnit,
				AxisTitleDistance = options.AxisTitleDistance,
				MajorGridlineStyle = options.MajorGridlineStyle,
				MajorGridlineColor = options.MajorGridlineColor,
				MinorGridlineStyle = options.MinorGridlineStyle
			};

			return yAchse;
		}
	}
}
