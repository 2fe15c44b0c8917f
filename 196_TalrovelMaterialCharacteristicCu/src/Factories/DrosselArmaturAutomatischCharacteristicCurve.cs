/*
 * Builds an OxyPlot chart of an automatic throttle fitting's Kv value over temperature. Create
 * widens the fitting's design range to a temperature range and samples the simulation curve
 * through CreateDataPoints and CreateDataPointsLinear. It sizes the axes from the sampled peak and
 * then draws the adjustment band, a square at the adjustment, two text labels and any operating
 * points it is given. Curve samples are converted to axis units as they are generated, but the
 * static drawing helpers plot raw values, so Create first passes their inputs through
 * ToAxisTemperatur and ToAxisKvWert. The range fields must be set before CreateDataPoints runs,
 * because it reads them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Material.CharacteristicCurves.Properties;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Annotations;
using Talrovel.Common.DomainTypes;
using Talrovel.Material.CharacteristicCurves.Model;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    internal class DrosselArmaturAutomatischCharacteristicCurve
    {
        /// <summary>
        /// Each call overwrites the range fields. With a non-null measurement system it also sets
        /// the globalizers' unit; with a null one, a reused instance keeps the previous unit.
        /// </summary>
        public PlotModel Create(IDrosselArmaturAutomatisch drosselArmaturAutomatisch,
                                   CharacteristicCurveOptions options,
                                   CultureInfo cultureInfo = null,
                                   MeasurementSystem? measurementSystem = null,
                                   double? adjustment = null,
                                   DrosselArmaturAutoOperatingPoint calculatedOperatingPoint = null,
                                   DrosselArmaturAutoOperatingPoint simulationOperatingPoint = null)
        {
            if (measurementSystem != null)
            {
                _gKvWert.MeasurementSystem = measurementSystem;
                _gTemperatur.MeasurementSystem = measurementSystem;
            }

            var axisFactory = new LinearAxisFactory();
            var computedModel = new PlotModel()
            {
                Title = "",
                TitleFontSize = options.TitleFontSize,
                Background = options.Background,
                PlotAreaBackground = options.PlotAreaBackground,
                Culture = cultureInfo
            };

            // The lower bound is rounded down to a multiple of 5 and kept strictly below
            // MinAdjustment, which leaves room left of the band. Example: 52 gives 50, while
            // exactly 50 is not below itself and so becomes 45.
            double temperaturMinAusLegung = Math.Floor(drosselArmaturAutomatisch.AuslegungsBereich.MinAdjustment / 5.0) * 5;

            if (temperaturMinAusLegung >= drosselArmaturAutomatisch.AuslegungsBereich.MinAdjustment)
            {
                temperaturMinAusLegung -= 5.0;
            }

            _minTemperatur = Temperatur.FromGradC(temperaturMinAusLegung);

            // The upper bound is rounded up in the same way and kept strictly above MaxAdjustment:
            // 63 gives 65, and exactly 65 gives 70.
            double temperaturMaxAusLegung = Math.Ceiling(drosselArmaturAutomatisch.AuslegungsBereich.MaxAdjustment / 5.0) * 5;

            if (temperaturMaxAusLegung <= drosselArmaturAutomatisch.AuslegungsBereich.MaxAdjustment)
            {
                temperaturMaxAusLegung += 5.0;
            }

            _maxTemperatur = Temperatur.FromGradC(temperaturMaxAusLegung);

            // For PWH fittings the upper bound is fixed at 75 °C whatever the design range, which
            // puts it below MaxAdjustment when that exceeds 75.
            if (drosselArmaturAutomatisch.IsForPwh == true)
            {
                _maxTemperatur = Temperatur.FromGradC(75);
            }

            // Despite the names, kvMax stays zero and becomes the bottom of the y axis, while
            // kvMin takes the curve's peak and becomes the top.
            KvWert kvMax = KvWert.Zero;
            KvWert kvMin = KvWert.Zero;
            // An explicit adjustment, even 0, overrides the design default and selects which
            // simulation curve is sampled; the TD label still uses the default adjustment's curve.
            var adjustmentDoubleValue = adjustment.HasValue
                                          ? adjustment.GetValueOrDefault()
                                          : drosselArmaturAutomatisch.AuslegungsBereich.DefaultAdjustment;

            // Adjustment Defaultlinie
            var defaultDataPoints = CreateDataPoints(drosselArmaturAutomatisch,
                                                      out var temperaturAndKvDefault,
                                                      adjustmentDoubleValue);

            // kvMin starts at zero, so an empty curve or one with no positive Kv leaves it at
            // zero, and the y axis then runs from zero to zero.
            if (temperaturAndKvDefault > kvMin)
            {
                kvMin = temperaturAndKvDefault;
            }

            // Adds 10% headroom above the peak, so a peak of 2.0 m³/h puts the axis top at 2.2.
            kvMin *= 1.1;

            // The x axis spans the widened range converted to the current temperature unit; both
            // axis titles put a fixed name and the globalizer's unit into resource format strings.
            computedModel.Axes.Add(axisFactory.CreateXAxis(
             GetTemperaturInUnit(_minTemperatur),
             GetTemperaturInUnit(_maxTemperatur),
             options,
             string.Format(Resources.DrosselArmaturAutomatischCharacteristicCurve_X_Axes_Title, "Temperatur", _gTemperatur.Unit)));

            computedModel.Axes.Add(axisFactory.CreateYAxis(
                GetKvWertInUnit(kvMax),
                GetKvWertInUnit(kvMin),
                options,
                string.Format(Resources.DrosselArmaturAutomatischCharacteristicCurve_Y_Axes_Title, "KV-Wert", _gKvWert.Unit)));

            AddKennlinie(options.DrosselArmaturAutomatischLineOptions, defaultDataPoints, computedModel);
            // The band sits low on the chart at 4% of the axis top, and its end ticks reach 1% of
            // the axis top above and below it. Example: a top of 2.2 puts the band at 0.088 and
            // the ticks from 0.066 to 0.11.
            var einstellung = kvMin / 25.0;
            var einstellungMin = einstellung - kvMin / 100d;
            var einstellungMax = einstellung + kvMin / 100d;

            // Linien Einstellband
            AddLine(computedModel, ToAxisTemperatur(Temperatur.FromGradC(drosselArmaturAutomatisch.AuslegungsBereich.MinAdjustment)), ToAxisKvWert(einstellung), ToAxisTemperatur(Temperatur.FromGradC(drosselArmaturAutomatisch.AuslegungsBereich.MaxAdjustment)), ToAxisKvWert(einstellung), options.DrosselArmaturAutomatischRangeOptions.Color, options.DrosselArmaturAutomatischRangeOptions.StrokeThickness ?? 2);
            // Vertical ticks at MinAdjustment and MaxAdjustment close off the horizontal band line
            // added just before.
            AddLine(computedModel, ToAxisTemperatur(Temperatur.FromGradC(drosselArmaturAutomatisch.AuslegungsBereich.MinAdjustment)), ToAxisKvWert(einstellungMin), ToAxisTemperatur(Temperatur.FromGradC(drosselArmaturAutomatisch.AuslegungsBereich.MinAdjustment)), ToAxisKvWert(einstellungMax), options.DrosselArmaturAutomatischRangeOptions.Color, options.DrosselArmaturAutomatischRangeOptions.StrokeThickness ?? 2);
            AddLine(computedModel, ToAxisTemperatur(Temperatur.FromGradC(drosselArmaturAutomatisch.AuslegungsBereich.MaxAdjustment)), ToAxisKvWert(einstellungMin), ToAxisTemperatur(Temperatur.FromGradC(drosselArmaturAutomatisch.AuslegungsBereich.MaxAdjustment)), ToAxisKvWert(einstellungMax), options.DrosselArmaturAutomatischRangeOptions.Color, options.DrosselArmaturAutomatischRangeOptions.StrokeThickness ?? 2);

            // Default Adjustment Square
            AddSquare(computedModel, ToAxisTemperatur(Temperatur.FromGradC(adjustmentDoubleValue)), ToAxisKvWert(einstellung), OxyColors.Black, 4);

            // Einstellband
            AddText(computedModel,
                ToAxisTemperatur(Temperatur.FromGradC(drosselArmaturAutomatisch.AuslegungsBereich.MaxAdjustment + 1.0)),
                ToAxisKvWert(einstellung),
                string.Format(Resources.DrosselArmaturAutomatischCharacteristicCurve_Create_Einstellband, _gTemperatur.GetDisplayString(Temperatur.FromGradC(drosselArmaturAutomatisch.AuslegungsBereich.MinAdjustment)), _gTemperatur.GetDisplayString(Temperatur.FromGradC(drosselArmaturAutomatisch.AuslegungsBereich.MaxAdjustment))),
                options.TextAnnotationColor,
                options.TextAnnotationFontSize,
                VerticalAlignment.Middle
                );

            // TD- Text
            AddText(computedModel,
                    ToAxisTemperatur(Temperatur.FromGradC(70)),
                    ToAxisKvWert(KvWert.FromM3ProH(drosselArmaturAutomatisch.GetSimulationsKennlinie(drosselArmaturAutomatisch.AuslegungsBereich.DefaultAdjustment).ErzeugendeFunktion(70))),
                    "TD",
                    options.TextAnnotationColor,
                    options.TextAnnotationFontSize,
                    VerticalAlignment.Bottom
                    );

            // Operating points are optional and are drawn as circles of size 4 in axis units: the
            // calculated one in green, the simulated one in blue.
            if (calculatedOperatingPoint != null)
            {
                AddPoint(computedModel,
                         ToAxisTemperatur(calculatedOperatingPoint.Temperatur),
                         ToAxisKvWert(calculatedOperatingPoint.KvWert),
                         OxyColors.Green,
                         4.0);
            }

            // Added after the calculated point, so the blue marker is rendered on top where the
            // two coincide.
            if (simulationOperatingPoint != null)
            {
                AddPoint(computedModel,
                         ToAxisTemperatur(simulationOperatingPoint.Temperatur),
                         ToAxisKvWert(simulationOperatingPoint.KvWert),
                         OxyColors.Blue,
                         4.0);
            }

            return computedModel;
        }

        /// <summary>
        /// Adds a solid line series with two points; every call creates its own series, so the
        /// band's three segments are three separate series.
        /// </summary>
        public static void AddLine(PlotModel model, Temperatur temperatur1, KvWert kv1, Temperatur temperautr2, KvWert kv2, OxyColor color, double thickness)
        {
            var Line = new LineSeries
            {
                Color = color,
                StrokeThickness = thickness,
                LineStyle = LineStyle.Solid,
            };

            // Unlike the curve points, these helpers plot raw °C and m³/h, so callers pass
            // values already converted into the axis units.
            Line.Points.Add(new DataPoint(temperatur1.InGradC, kv1.InM3ProH));
            Line.Points.Add(new DataPoint(temperautr2.InGradC, kv2.InM3ProH));
            model.Series.Add(Line);
        }

        /// <summary>
        /// Adds a scatter series with a single square marker of the given size.
        /// </summary>
        public static void AddSquare(PlotModel model, Temperatur temperatur, KvWert kv, OxyColor color, double size)
        {
            var ScatterSeries = new ScatterSeries
            {
                MarkerType = MarkerType.Square,
                MarkerFill = color,
                MarkerSize = size
            };

            ScatterSeries.Points.Add(new ScatterPoint(temperatur.InGradC, kv.InM3ProH));
            model.Series.Add(ScatterSeries);
        }

        /// <summary>
        /// Works like AddSquare with a circle marker, and Create uses it for the operating points.
        /// </summary>
        public static void AddPoint(PlotModel model, Temperatur temperatur, KvWert kv, OxyColor color, double size)
        {
            var ScatterSeries = new ScatterSeries
            {
                MarkerType = MarkerType.Circle,
                MarkerFill = color,
                MarkerSize = size
            };

            ScatterSeries.Points.Add(new ScatterPoint(temperatur.InGradC, kv.InM3ProH));
            model.Series.Add(ScatterSeries);
        }

        /// <summary>
        /// Copies the already converted samples into one line series styled by the options, using
        /// thickness 2 when none is set; an empty array gives an empty series.
        /// </summary>
        private static void AddKennlinie(LineOptions lineOptions, DataPoint[] dataPointsMinAdjustment, PlotModel model)
        {
            var lineSeriesMinAdjustment = new LineSeries
            {
                Title = "",
                Color = lineOptions.Color,
                LineStyle = lineOptions.LineStyle,
                ToolTip = null,
                StrokeThickness = lineOptions.StrokeThickness ?? 2,
            };

            for (int i = 0; i < dataPointsMinAdjustment.Length; i++)
            {
                lineSeriesMinAdjustment.Points.Add(dataPointsMinAdjustment[i]);
            }

            model.Series.Add(lineSeriesMinAdjustment);
        }

        /// <summary>
        /// Left alignment makes the text start at the given position and run right, which is why
        /// Create places the band label 1 °C past MaxAdjustment.
        /// </summary>
        public static void AddText(PlotModel model, Temperatur temperatur, KvWert kv, string text, OxyColor color, double fontSize, VerticalAlignment textVerticalAlignment)
        {
            var TDTextAnnotation = new TextAnnotation
            {
                Text = text,
                TextPosition = new DataPoint(temperatur.InGradC, kv.InM3ProH),
                TextColor = color,
                FontSize = fontSize,
                TextRotation = 0,
                TextHorizontalAlignment = HorizontalAlignment.Left,
                TextVerticalAlignment = textVerticalAlignment,
                StrokeThickness = 0
            };

            model.Annotations.Add(TDTextAnnotation);
        }

        /// <summary>
        /// Samples one adjustment's simulation curve over the chart range clipped to the curve's
        /// own XMin to XMax, so no value is taken outside the curve's domain. The lambda tracks the
        /// largest Kv seen, in m³/h before conversion, and returns it through kvWertMax.
        /// </summary>
        private DataPoint[] CreateDataPoints(IDrosselArmaturAutomatisch armatur, out KvWert kvWertMax, double adjustment)
        {
            KvWert kvMax = KvWert.Zero;
            var kennlinie = armatur.GetSimulationsKennlinie(adjustment);
            var tempMin = _minTemperatur;

            if (tempMin < Temperatur.FromGradC(kennlinie.XMin))
            {
                tempMin = Temperatur.FromGradC(kennlinie.XMin);
            }

            var tempMax = _maxTemperatur;

            if (tempMax > Temperatur.FromGradC(kennlinie.XMax))
            {
                tempMax = Temperatur.FromGradC(kennlinie.XMax);
            }

            var result = CreateDataPointsLinear(temperatur =>
            {
                var kv = KvWert.FromM3ProH(kennlinie.ErzeugendeFunktion(temperatur.InGradC));
                                
                if (kv > kvMax)
                {
                    kvMax = kv;
                }

                return kv;
            }, tempMin, tempMax).ToArray();

            kvWertMax = kvMax;

            return result;
        }

        /// <summary>
        /// Weil XAchse "Temperatur" wird x Wert aus dem Typ Temperatur zu double übersetzt
        /// </summary>
        private double GetTemperaturInUnit(Temperatur temperatur)
        {
            return _gTemperatur.GetDoubleValue(temperatur);
        }

        /// <summary>
        /// Weil YAchse "KV-Wert" wird y Wert aus dem Typ KvWert zu double übersetzt
        /// </summary>
        private double GetKvWertInUnit(KvWert kvWert)
        {
            return _gKvWert.GetDoubleValue(kvWert);
        }

        /// <summary>
        /// Wraps a number in axis units back into a Temperatur as if it were °C, so the helpers'
        /// InGradC gives back the axis value unchanged. If the globalizer reports 140, the result
        /// is FromGradC(140), and InGradC returns 140.
        /// </summary>
        private Temperatur ToAxisTemperatur(Temperatur temperatur)
        {
            return Temperatur.FromGradC(GetTemperaturInUnit(temperatur));
        }

        /// <summary>
        /// Applies the same wrapping to Kv values, which the helpers read back through InM3ProH.
        /// </summary>
        private KvWert ToAxisKvWert(KvWert kvWert)
        {
            return KvWert.FromM3ProH(GetKvWertInUnit(kvWert));
        }


        /// <summary>
        /// Steps from min in increments of a 5000th of the span while below max, so max itself is
        /// left out. If min equals or exceeds max, which clipping can cause, the loop never runs
        /// and the result is empty. Each sample is converted to axis units here.
        /// </summary>
        public DataPoint[] CreateDataPointsLinear(Func<Temperatur, KvWert> getKvWert, Temperatur min, Temperatur max)
        {
            var result = new List<DataPoint>();
            var increment = (max - min) / 5000.0;

            for (var temperatur = min; temperatur < max; temperatur += increment)
            {
                result.Add(new DataPoint(GetTemperaturInUnit(temperatur), GetKvWertInUnit(getKvWert(temperatur))));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Per-instance globalizers: Create sets their measurement system, and every conversion to
        /// axis units goes through them.
        /// </summary>
        private readonly KvWertM3HGlobalizer _gKvWert = new KvWertM3HGlobalizer();
        private readonly TemperaturGlobalizer _gTemperatur = new TemperaturGlobalizer();

        /// <summary>
        /// The chart's temperature range, written by Create and read by CreateDataPoints.
        /// </summary>
        private Temperatur _minTemperatur;
        private Temperatur _maxTemperatur;
    }
}
