/*
 * Adds a characteristic curve to an OxyPlot model as one line series. The first overload builds
 * line options from the curve options' style and a given color, then passes them to the second
 * overload, which creates the series, fills it, attaches it and returns it.
 */
namespace Talrovel.Material.CharacteristicCurves.Extensions
{
	using OxyPlot;
	using OxyPlot.Series;

	using Talrovel.Material.CharacteristicCurves.Model;

	/// <summary>
	/// Adds a characteristic curve as a line series to a plot model.
	/// </summary>
	public static class PlotModelExtensions
	{
		public static LineSeries AddKennlinie(this PlotModel model, DataPoint[] dataPoints, CharacteristicCurveOptions options, OxyColor color, string title = "")
		{
			return model.AddKennlinie(dataPoints, new LineOptions { Color = color, LineStyle = options.KennlinieLineStyle, StrokeThickness = options.KennlinieStrokeThickness }, title);
		}

		public static LineSeries AddKennlinie(this PlotModel model, DataPoint[] dataPoints, LineOptions lineOptions, string title = "")
		{
			// An empty title is turned into null, and a missing stroke thickness falls back to
			// LineOptions.DefaultStrokeThickness.
			var series = new LineSeries
			{
				Title = string.IsNullOrEmpty(title) ? null : title,
				Color = lineOptions.Color,
				LineStyle = lineOptions.LineStyle,
				StrokeThickness = lineOptions.StrokeThickness ?? LineOptions.DefaultStrokeThickness,
			};

			series.Points.AddRange(dataPoints);
			// The series is added to the model and returned, so callers can still change it
			// afterwards.
			model.Series.Add(series);
			return series;
		}
	}
}
