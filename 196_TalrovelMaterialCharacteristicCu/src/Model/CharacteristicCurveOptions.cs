namespace Talrovel.Material.CharacteristicCurves.Model
{
	using OxyPlot;

	/// <summary>
	/// Class that contains all the parameters required for drawing a characteristic
	/// </summary>
	public class CharacteristicCurveOptions
	{
		/// <summary>
		/// The default options.
		/// </summary>
		public static CharacteristicCurveOptions Default = new ();

		/// <summary>
		/// Gets or sets the size of the TitleFont.
		/// </summary>
		/// <value>
		/// The size of the TitleFont.
		/// </value>
		public double TitleFontSize { get; set; } = 12;

		/// <summary>
		/// Gets or sets the axis title distance.
		/// </summary>
		/// <value>
		/// The axis title distance.
		/// </value>
		public double AxisTitleDistance { get; set; } = 15;

		public OxyColor Background { get; set; } = OxyColors.White;

		public OxyColor PlotAreaBackground { get; set; } = OxyColors.White;

		/// <summary>
		/// Gets or sets the color of the major gridlines. Default is #FF808080.
		/// </summary>
		/// <value>
		/// The color of the major gridlines.
		/// </value>
		public OxyColor MajorGridlineColor { get; set; } = OxyColor.Parse("#FF808080");

		/// <summary>
		/// Gets or sets the major gridline style.
		/// </summary>
		/// <value>
		/// The major gridline style.
		/// </value>
		public LineStyle MajorGridlineStyle { get; set; }

		/// <summary>
		/// Gets or sets the minor gridline style.
		/// </summary>
		/// <value>
		/// The minor gridline style.
		/// </value>
		public LineStyle MinorGridlineStyle { get; set; }

		public OxyColor AreaFillColor { get; set; } = OxyColor.Parse("#44808080");

		public OxyColor DruckmindererAreaFillColor { get; set; } = OxyColor.Parse("#96ADD8E6");

		public OxyColor AreaLineColor { get; set; } = OxyColors.Black;
		public OxyColor KennlinieColor { get; set; } = OxyColors.Black;

		public OperationPointOptions VentilOperationPointOptions { get; set; } = OperationPointOptions.Default;

		public OperationPointOptions TargetOperationPointOptions { get; set; } = new() { Color = OxyColors.Green };

		public OperationPointOptions ActualOperationPointOptions { get; set; } = new() { Color = OxyColors.Blue };

		public OperationPointOptions OtherOperationPointOptions { get; set; } = new() { Color = OxyColors.Black };

		public OperationPointOptions DruckmindererOperationPointOptions { get; set; } = new() { Color = OxyColors.Gray };

		public OperationPointOptions ThermostatVentilEinstellungsPointOptions { get; set; } = new() { Color = OxyColors.Black };

		public OperationPointOptions VolumenstromReglerEinstellungsPointOptions { get; set; } = new() { Color = OxyColors.Black };

		public LineStyle KennlinieLineStyle { get; set; }

		public LineOptions ActualOperationsPointLineOptions { get; set; } = new LineOptions{Color = OxyColors.Blue, LineStyle = LineStyle.Solid, StrokeThickness = 2 };

		public OperationPointOptions SplitterOperationPointOptions { get; set; } = OperationPointOptions.Default;

		public LineOptions MaxDruckLineOptions { get; set; } = new(){Color = OxyColors.OrangeRed, LineStyle = LineStyle.Dot, StrokeThickness = 2};

		public LineOptions RohrnetzKennlinieOptions { get; set; } = new () { Color = OxyColors.Blue, LineStyle = LineStyle.Solid, StrokeThickness = 2 };

		public LineOptions StrömungsgeschwindigkeitLineOptions { get; set; } = new () { Color = OxyColors.OrangeRed, LineStyle = LineStyle.Solid, StrokeThickness = 2 };

		public LineOptions DruckmindererStrömungsgeschwindigkeitLineOptions { get; set; } = new () { Color = OxyColors.Green, LineStyle = LineStyle.Solid, StrokeThickness = 2 };

		public LineOptions MindestDurchflussLineOptions { get; set; } = new () { Color = OxyColors.OrangeRed, LineStyle = LineStyle.Solid, StrokeThickness = 2 }; 

		public OxyColor EinstellWertLineColor { get; set; } = OxyColors.Black;

		public OxyColor EinstellWertZwischenschrittLineColor { get; set; } = OxyColors.Gray;

		public double KennlinieStrokeThickness { get; set; } = 2;

		public double EinstellWertFontSize { get; set; } = 12;

		public OxyColor EinstellWertStrokeColor { get; set; } = OxyColors.Black;

		public OxyColor EinstellWertBackgroundColor { get; set; } = OxyColors.White;

		public OxyColor MindestfließdruckLineColor{ get; set; } = OxyColors.Red;

		public double MindestfließdruckLineStrokeThickness{ get; set; } = 2;

		public LineStyle MindestfließdruckLineStyle { get; set; }

		public OxyColor TextAnnotationColor { get; set; } = OxyColors.Black;

		public double TextAnnotationFontSize { get; set; } = 12;

		public OxyColor TextAnnotationStrokeColor{ get; set; } = OxyColors.Black;

		public double TextAnnotationStrokeThickness { get; set; }

		public OxyColor TextAnnotationBackgroundColor { get; set; } = OxyColors.Transparent;

		public LineOptions DrosselArmaturAutomatischLineOptions { get; set; } = new () { Color = OxyColors.Black, LineStyle = LineStyle.Solid, StrokeThickness = 2 };

		public LineOptions DrosselArmaturAutomatischRangeOptions { get; set; } = new () { Color = OxyColors.Black, LineStyle = LineStyle.Solid, StrokeThickness = 2 };
	}
}
