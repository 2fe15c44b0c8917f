/*
 * Builds an OxyPlot PlotModel for a diagram of flow against pressure loss, and adds axes, curves,
 * filled areas, reference lines and text annotations to it. The constructor fixes the options, the
 * pressure range and two converters that turn domain quantities into numbers in the display unit.
 * Every method converts through them, so all coordinates share the units of the axes. The flow
 * range is handled separately: ErmittlevMinvMax, its velocity variant or CalcArmaturVolumenstrom
 * computes the limits, and SetvMinvMax stores them. That must happen before AddXAxis, the
 * data-point generators or labelled pressure lines read VMin and VMax. The injected axis factory
 * decides whether both axes are linear or logarithmic.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Properties;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
	internal class PlotModelFactory
	{
		/// <summary>
		/// Chooses the scale type for both axes; the data-point method the caller picks should
		/// match it.
		/// </summary>
		private readonly AxisFactory _axisFactory;
		/// <summary>
		/// Used only in the x-axis title, so it has to name the same unit that
		/// VolumenstromValueGetter converts to.
		/// </summary>
		private readonly string _volumenstromUnit;
		public PlotModel Model { get; }
		protected readonly CharacteristicCurveOptions Options;
		protected readonly VentilBetriebsPunkt VentilBetriebsPunkt;
		private readonly DruckVerlust _minimalerDruck;
		private readonly DruckVerlust _maximalerDruck;
		protected readonly CultureInfo CultureInfo;
		/// <summary>
		/// Turns a flow into the plotted x value; axis limits, curve points and annotations all
		/// pass through it.
		/// </summary>
		protected readonly Func<Volumenstrom, double> VolumenstromValueGetter;
		protected readonly Func<DruckVerlust, double> DruckVerlustValueGetter;


		public Volumenstrom VMin { get; protected set; }
		public Volumenstrom VMax { get; protected set; }
		public DruckVerlust MinimalerDruck => _minimalerDruck;
		public DruckVerlust MaximalerDruck => _maximalerDruck;

		/// <summary>
		/// VMin and VMax are not set here, so SetvMinvMax has to be called before any method that
		/// reads them.
		/// </summary>
		public PlotModelFactory(
			CharacteristicCurveOptions options,
			VentilBetriebsPunkt ventilBetriebsPunkt,
			CultureInfo cultureInfo,
			DruckVerlust minimalerDifferenzDruck,
			DruckVerlust maximalerDifferenzDruck,
			AxisFactory axisFactory,
			string volumenstromUnit,
			Func<Volumenstrom, double> volumenstromValueGetter,
			Func<DruckVerlust, double> druckverlustValueGetter)
		{
			Options = options;
			VentilBetriebsPunkt = ventilBetriebsPunkt;
			CultureInfo = cultureInfo;
			_axisFactory = axisFactory;
			_volumenstromUnit = volumenstromUnit;
			VolumenstromValueGetter = volumenstromValueGetter;
			DruckVerlustValueGetter = druckverlustValueGetter;

			_minimalerDruck = minimalerDifferenzDruck;
			_maximalerDruck = maximalerDifferenzDruck;


			Model = new PlotModel
			{
				Title = "",
				TitleFontSize = options.TitleFontSize,
				Background = options.Background,
				PlotAreaBackground = options.PlotAreaBackground,
				Culture = CultureInfo
			};
		}

		public void AddXAxis()
		{
			// The title is the localized "Durchfluss" text, looked up in CultureInfo or, if that
			// is null, in Resources.Culture, followed by the unit in parentheses.
			Model.Axes.Add(_axisFactory.CreateXAxis(
				VolumenstromValueGetter(VMin),
				VolumenstromValueGetter(VMax),
				Options,
				Resources.ResourceManager.GetString(nameof(Resources.ArmaturCharacteristicCurveFactory_AddXAxis_Durchfluss), CultureInfo ?? Resources.Culture) + " (" + _volumenstromUnit + ")"));
		}

		public void AddYAxis(string title)
		{
			// The y range comes from the pressure limits given to the constructor, not from VMin
			// or VMax.
			Model.Axes.Add(_axisFactory.CreateYAxis(
				 DruckVerlustValueGetter(_minimalerDruck),
				 DruckVerlustValueGetter(_maximalerDruck),
				 Options,
				 title));
		}

		/// <summary>
		/// Does nothing in this class; the method is virtual so that a derived class can place the
		/// valve's operating point.
		/// </summary>
		public virtual void AddVentilBetriebsPunkt(bool? showOnlyEinstellwert = false)
		{
		}

		public DataPoint GetOperatingDataPoint(OperatingPoint operatingPoint)
		{
			return new DataPoint(
				VolumenstromValueGetter(operatingPoint.Point.Volumenstrom),
				DruckVerlustValueGetter(operatingPoint.Point.DruckVerlust));
		}

		public void AddOperatingPoint(
			OperatingPoint operatingPoint,
			OperationPointOptions operationPointOptions,
			OxyColor backGroundColor,
			VerticalAlignment textVerticalAlignment = VerticalAlignment.Bottom)
		{
			// The text anchors at the marker itself; with left alignment and the given vertical
			// alignment it sits just to the right of the point.
			var pointAnnotation = new PointAnnotation
			{
				X = VolumenstromValueGetter(operatingPoint.Point.Volumenstrom),
				Y = DruckVerlustValueGetter(operatingPoint.Point.DruckVerlust),
				Shape = MarkerType.Circle,
				Fill = operationPointOptions.Color,
				Size = operationPointOptions.CircleSize,
				Text = operatingPoint.Hint,
				TextPosition = new DataPoint(
					VolumenstromValueGetter(operatingPoint.Point.Volumenstrom),
					DruckVerlustValueGetter(operatingPoint.Point.DruckVerlust)),
				TextVerticalAlignment = textVerticalAlignment,
				TextHorizontalAlignment = HorizontalAlignment.Left,
				TextColor = OxyColors.Black
			};

			Model.Annotations.Add(pointAnnotation);
		}

		public void AddDruckArea(
			DruckVerlust minDruck,
			DruckVerlust maxDruck,
			OxyColor? fillColor = null)
		{
			// Infinite X bounds make the band span the whole plot width at any zoom. Without a
			// colour it uses light pink at alpha 100 of 255.
			var oRctangleAnnotation = new RectangleAnnotation
			{
				Fill = fillColor ?? OxyColor.FromAColor(100, OxyColors.LightPink),
				MinimumY = DruckVerlustValueGetter(minDruck),
				MaximumY = DruckVerlustValueGetter(maxDruck),
				MinimumX = double.NegativeInfinity,
				MaximumX = double.PositiveInfinity
			};

			Model.Annotations.Add(oRctangleAnnotation);
		}

		public void AddDruckLine(
			DruckVerlust druck,
			string label,
			bool labelTop,
			LineOptions lineOptions)
		{
			//erstelle MaxDruckLine
			var druckLinie = new LineAnnotation
			{
				Color = lineOptions.Color,
				Y = DruckVerlustValueGetter(druck),
				Type = LineAnnotationType.Horizontal,
				StrokeThickness = lineOptions.StrokeThickness ?? 1.0, //in pixeln
				LineStyle = lineOptions.LineStyle
			};

			Model.Annotations.Add(druckLinie);

			if (!string.IsNullOrEmpty(label))
			{
				//erstelle Text für MaxDruckLine
				var xMin = VolumenstromValueGetter(VMin);
				var xMax = VolumenstromValueGetter(VMax);
				// Places the label 2.5% of the way across the flow range. For a positive start
				// this is measured in log space, e.g. 1 to 100 gives 100^0.025 ≈ 1.12. Otherwise
				// it is linear, e.g. 0 to 100 gives 2.5. The branch depends on xMin, not on the
				// axis type.
				var textX = xMin > 0 ? xMin * Math.Pow(xMax / xMin, 0.025) : xMin + (xMax - xMin) * 0.025;

				// With labelTop, the Bottom alignment puts the text above the line; otherwise it
				// hangs below.
				var maxDruckText = new TextAnnotation
				{
					Text = label,
					TextPosition = new DataPoint(textX, DruckVerlustValueGetter(druck)),
					TextColor = Options.TextAnnotationColor,
					TextHorizontalAlignment = HorizontalAlignment.Left,
					TextVerticalAlignment = labelTop ? VerticalAlignment.Bottom : VerticalAlignment.Top,
					FontSize = Options.TextAnnotationFontSize,
					Stroke = Options.TextAnnotationStrokeColor,
					Background = Options.TextAnnotationBackgroundColor,
					StrokeThickness = Options.TextAnnotationStrokeThickness
				};

				Model.Annotations.Add(maxDruckText);
			}
		}

		/// <summary>
		/// Draws a single horizontal line at the larger of two optional pressure losses, labelled
		/// "dp_Max" below the line. It takes the line style from the options argument, not from the
		/// stored Options.
		/// </summary>
		public void AddMaxDruckLinie(DruckVerlust? druckVerlust1, DruckVerlust? druckVerlust2, CharacteristicCurveOptions options)
		{

			// filter höheren wert

			var dpMax = druckVerlust1 ?? druckVerlust2;
			var dpAnteilMax = druckVerlust2;
			// A null value on either side makes this comparison false, so dpMax keeps
			// whichever value is set; only if both are null is no line drawn.
			if (dpAnteilMax > dpMax)
			{
				dpMax = druckVerlust2;
			}
			if (dpMax != null)
			{
				AddDruckLine(dpMax.Value, Resources.AufKvWertEinstellbaresVentilCharacteristicCurve_Create_dp_Max, false, options.MaxDruckLineOptions);
			}
		}

		/// <summary>
		/// Draws a vertical line at the flow where the given velocity is reached. The rotated label
		/// is placed at one fiftieth of dpMax, e.g. at 20 hPa for 1000 hPa. Coordinates use the
		/// converters passed in, not the stored ones.
		/// </summary>
		public void AddStrömungsgeschwindigkeitsLinie(CharacteristicCurveOptions options, LineOptions strömungsgeschwindigkeitLineOptions, Volumenstrom volumenStromBeiStrömungsgeschwindigkeit, DruckVerlust dpMax, Func<Volumenstrom, double> getVolumenstromInUnit, Func<DruckVerlust, double> getDruckverlustInUnit, StrömungsgeschwindigkeitMsGlobalizer gStrömungsgeschwindigkeit, StrömungsGeschwindigkeit anzuzeigendeStrömungsGeschwindigkeit)
		{
			var max5TextBereichLinie = new LineAnnotation
			{
				Color = strömungsgeschwindigkeitLineOptions.Color,
				X = getVolumenstromInUnit(volumenStromBeiStrömungsgeschwindigkeit),
				Type = LineAnnotationType.Vertical,
				StrokeThickness = strömungsgeschwindigkeitLineOptions.StrokeThickness ?? 1.0, //in pixeln,
				LineStyle = strömungsgeschwindigkeitLineOptions.LineStyle
			};

			Model.Annotations.Add(max5TextBereichLinie);

			var max5TextBereich = new TextAnnotation
			{
				Text = Resources.StrömungsgeschwindigkeitVarName + gStrömungsgeschwindigkeit.GetDisplayString(anzuzeigendeStrömungsGeschwindigkeit),
				TextPosition = new DataPoint(getVolumenstromInUnit(volumenStromBeiStrömungsgeschwindigkeit), getDruckverlustInUnit(DruckVerlust.FromHPa(dpMax.InHPa / 50))),
				TextColor = OxyColors.Black,
				TextHorizontalAlignment = HorizontalAlignment.Left,
				TextRotation = -90,
				FontSize = options.TextAnnotationFontSize,
				Stroke = options.TextAnnotationStrokeColor,
				Background = options.TextAnnotationBackgroundColor,
				StrokeThickness = options.TextAnnotationStrokeThickness,
			};

			Model.Annotations.Add(max5TextBereich);
		}

		/// <summary>
		/// Same layout as the velocity line, but with a caller-supplied label.
		/// </summary>
		public void AddSenkrechteLinie(CharacteristicCurveOptions options, LineOptions lineOptions, Volumenstrom volumenstrom, DruckVerlust dpMax, Func<Volumenstrom, double> getVolumenstromInUnit, Func<DruckVerlust, double> getDruckverlustInUnit, string label)
		{
			var senkrechteLinie = new LineAnnotation
			{
				Color = lineOptions.Color,
				X = getVolumenstromInUnit(volumenstrom),
				Type = LineAnnotationType.Vertical,
				StrokeThickness = lineOptions.StrokeThickness ?? 1.0, //in pixeln,
				LineStyle = lineOptions.LineStyle
			};

			Model.Annotations.Add(senkrechteLinie);

			var max5TextBereich = new TextAnnotation
			{
				Text = label,
				TextPosition = new DataPoint(getVolumenstromInUnit(volumenstrom), getDruckverlustInUnit(DruckVerlust.FromHPa(dpMax.InHPa / 50))),
				TextColor = OxyColors.Black,
				TextHorizontalAlignment = HorizontalAlignment.Left,
				TextRotation = -90,
				FontSize = options.TextAnnotationFontSize,
				Stroke = options.TextAnnotationStrokeColor,
				Background = options.TextAnnotationBackgroundColor,
				StrokeThickness = options.TextAnnotationStrokeThickness,
			};

			Model.Annotations.Add(max5TextBereich);
		}

		public void AddArea(DataPoint[] dataPoints1, DataPoint[] dataPoints2, OxyColor? fillColor = null)
		{
			// A given fill colour is used for both the outline and the fill. Points and Points2
			// are the two boundaries that the area is filled between.
			var andereAraSerie = new AreaSeries()
			{
				Color = fillColor ?? Options.AreaLineColor,
				Fill = fillColor ?? Options.AreaFillColor
			};

			for (var i = 0; i < dataPoints1.Length; i++)
			{
				andereAraSerie.Points.Add(dataPoints1[i]);
			}

			for (var i = 0; i < dataPoints2.Length; i++)
			{
				andereAraSerie.Points2.Add(dataPoints2[i]);
			}

			Model.Series.Add(andereAraSerie);
		}

		/// <summary>
		/// Hands HydraulicCalculator.BerechneVolumenstrom the target pressure loss together with
		/// the kv-based pressure loss as a function of flow.
		/// </summary>
		private Volumenstrom GetVolumenstrom(KvWert kvWert, DruckVerlust druckVerlust)
		{
			var vonVerlustFkt = HydraulicCalculator.BerechneVolumenstrom(
				druckVerlust,
				v => HydraulicCalculator.BerechneDruckverlust(kvWert, v)
			);

			return vonVerlustFkt;
		}

		protected DataPoint GetLabelPosition(KvWert kvWert, double yAnteilLabelPosition)
		{
			// Interpolates geometrically between the pressure limits, so the fraction is measured
			// on a log scale. For example, 10 and 1000 hPa with 0.5 give 10·100^0.5 = 100 hPa.
			// MinimalerDruck must be positive, or the ratio becomes infinite or undefined.
			var dpVert = DruckVerlust.FromHPa(MinimalerDruck.InHPa * Math.Pow(MaximalerDruck.InHPa / MinimalerDruck.InHPa, yAnteilLabelPosition));
			var vonVerlustFkt = GetVolumenstrom(kvWert, dpVert);

			var datapoint = new DataPoint(VolumenstromValueGetter(vonVerlustFkt), DruckVerlustValueGetter(dpVert));
			return datapoint;
		}


		public DataPoint[] CreateDataPointsLogarithmisch(Func<Volumenstrom, DruckVerlust> getDruckVerlust)
		{
			var dataPoints = new List<DataPoint>();

			// Each step multiplies the flow by 1.02, so VMin must be positive; a zero start never
			// advances. VMax itself is excluded: a range of 1 to 100 yields about 233 points.
			for (Volumenstrom v = VMin; v < VMax; v *= 1.02)
			{
				var dp = getDruckVerlust(v);
				dataPoints.Add(new DataPoint(VolumenstromValueGetter(v), DruckVerlustValueGetter(dp)));
			}

			return dataPoints.ToArray();
		}

		public DataPoint[] CreateDataPointsLinear(Func<Volumenstrom, DruckVerlust> getDruckVerlust, Volumenstrom? volumenstromMin = null, Volumenstrom? volumenstromMax = null)
		{
			var vMin = volumenstromMin ?? VMin;
			var vMax = volumenstromMax ?? VMax;
			var dataPoints = new List<DataPoint>();

			// Splits the range into 5000 equal steps, giving about 5000 points with vMax excluded.
			// If vMax is not above vMin, the loop never runs and the array is empty.
			var vStep = (vMax - vMin) / 5000;

			for (Volumenstrom v = vMin; v < vMax; v += vStep)
			{
				var dp = getDruckVerlust(v);
				dataPoints.Add(new DataPoint(VolumenstromValueGetter(v), DruckVerlustValueGetter(dp)));
			}

			return dataPoints.ToArray();
		}

		public void ErmittlevMinvMax(DruckVerlust maximalerDruckVerlust, Func<Volumenstrom, DruckVerlust> getDruckVerlust,
			Volumenstrom? maximalerVolumenstrom,
			out Volumenstrom vMin, out Volumenstrom vMax)
		{
			// The results only go to the out parameters. The caller still has to pass them to
			// SetvMinvMax before they take effect.
			vMin = Volumenstrom.Zero;
			vMax = HydraulicCalculator.BerechneVolumenstrom(
				maximalerDruckVerlust,
				getDruckVerlust
			);

			// The optional flow limit can only narrow the range, never widen it.
			if (maximalerVolumenstrom != null
				&& vMax > maximalerVolumenstrom.Value)
				vMax = maximalerVolumenstrom.Value;
		}

		public void ErmittlevMinvMaxAnhandStrömungsgeschwindigkeit(
			StrömungsGeschwindigkeit strömungsGeschwindigkeit,
			int nennweite,
			out Volumenstrom vMin,
			out Volumenstrom vMax)
		{
			vMin = Volumenstrom.Zero;
			// The range runs from zero up to the flow at which the given velocity is reached in
			// that nominal size.
			vMax = CalcArmaturVolumenstrom(strömungsGeschwindigkeit, nennweite);
		}


		public void SetvMinvMax(
			Volumenstrom minimalerVolumenstrom,
			Volumenstrom maximalerVolumenstrom)
		{
			VMin = minimalerVolumenstrom;
			VMax = maximalerVolumenstrom;
		}

		public static Volumenstrom CalcArmaturVolumenstrom(StrömungsGeschwindigkeit strömungsGeschwindigkeit, int nennweite)
		{
			// Flow is velocity times the cross-section of a diameter of nennweite millimetres. For
			// example, 2 m/s through 0.002 m² gives 0.004 m³/s.
			var volumenStrom = Volumenstrom.FromM3ProSec(strömungsGeschwindigkeit.InMeterProSec * Durchmesser.FromMilliMeter(nennweite).Querschnitt.InM2);

			return volumenStrom;
		}
	}
}
