namespace Talrovel.Material.CharacteristicCurves.Model
{
	using OxyPlot;

	/// <summary>
	/// Drawing options for lines.
	/// </summary>
	public class LineOptions
	{
		/// <summary>
		/// The default line stroke thickness
		/// </summary>
		public const double DefaultStrokeThickness = 1.0;

		/// <summary>
		/// The default options.
		/// </summary>
		public static LineOptions Default = new LineOptions();

		/// <summary>
		/// Gets or sets the color of the line.
		/// </summary>
		public OxyColor Color { get; set; } = OxyColors.Black;

		/// <summary>
		/// Gets or sets the line style.
		/// </summary>
		public LineStyle LineStyle { get; set; }

		/// <summary>
		/// Gets or sets the (maximum) stroke thickness of the line.
		/// </summary>
		public double? StrokeThickness { get; set; } = DefaultStrokeThickness;
	}
}
