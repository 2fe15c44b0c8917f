/*
 * Builds OxyPlot LogarithmicAxis objects for the bottom x axis and the left y axis, with the same
 * title, range and gridline settings the linear factory uses. It also replaces the pressure-loss
 * floor DpMin with a fixed 10 hPa. The ranges passed in should be positive, because a logarithmic
 * scale cannot show zero or negative values.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;

using OxyPlot.Axes;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
	internal class LogarithmicAxisFactory : AxisFactory
	{
		/// <summary>
		/// Replaces the base class value with 10 hPa. Unlike zero, a positive floor can appear on a
		/// logarithmic scale.
		/// </summary>
		public override DruckVerlust DpMin { get; } = DruckVerlust.FromHPa(10);

		/// <summary>
		/// Erstellt eine x-Achse in logarithmischer Darstellung.
		/// </summary>
		public override Axis CreateXAxis(
			double xMinInUnit,
			double xMaxInUnit,
			Model.CharacteristicCurveOptions options,
			string title)
		{
			var xAchse = new LogarithmicAxis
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
		/// Erstellt eine y-Achse in logarithmischer Darstellung.
		/// </summary>
		public override Axis CreateYAxis(
			double yMinInUnit,
			double yMaxInUnit,
			Model.CharacteristicCurveOptions options,
			string title)
		{
			var yAchse = new LogarithmicAxis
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
