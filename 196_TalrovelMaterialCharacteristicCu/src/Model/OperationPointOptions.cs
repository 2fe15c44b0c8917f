/*
 * Settings for drawing an operating-point marker.
 */
namespace Talrovel.Material.CharacteristicCurves.Model
{
	using OxyPlot;

	public class OperationPointOptions
	{
		/// <summary>
		/// One shared mutable instance, so setting its properties changes it for every holder of
		/// this reference.
		/// </summary>
		public static OperationPointOptions Default = new ();

		public OxyColor Color { get; set; } = OxyColors.Blue;

		public double CircleSize { get; set; } = 6;

		public double StrokeThickness { get; set; } = 2;

		public LineStyle LineStyle { get; set; }
	}
}
