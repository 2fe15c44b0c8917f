/*
 * Builds a plot of a volume flow regulator's curve: volume flow over the numeric valve setting,
 * for the control difference chosen by the sub curve type. Flows are converted through a
 * VolumenstromLhGlobalizer, with an optional measurement system. The axes span the minimum and
 * maximum of the points. Each setting gets a circle marker. A horizontal line shows the current
 * operating point's flow, and a labelled marker shows the valve operating point's setting. If the
 * regulator gives no curve, the result is null instead of a plot.
 */
using System;
using System.Globalization;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Factories;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Properties;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using OxyPlot;
using OxyPlot.Annotations;

namespace Talrovel.Material.CharacteristicCurves.FakeClasses
{
    /// <summary>
    /// Characteristic curve of volume flow regulators: the volume flow over the setting, for the
    /// control difference of the sub curve type.
    /// </summary>
    internal static class VolumenstromReglerCharacteristicCurve
    {
        public static PlotModel CreateVolumenstromCurve(IVolumenstromReglerBase volumenstromRegler,
                                                        CharacteristicCurveOptions options,
                                                        VentilBetriebsPunkt ventilBetriebsPunkt,
                                                        BetriebsPunkt? actualOperationPoint,
                                                        KvWert? kvSoll,
                                                        Enum subCurveType,
                                                        CultureInfo cultureInfo = null,
                                                        MeasurementSystem? measurementSystem = null)
        {
            var gVolumenstrom = new VolumenstromLhGlobalizer();
            // Only a given measurement system replaces the globalizer's own setting. The same
            // globalizer converts every flow in the plot, so axis values, labels and unit stay
            // consistent.
            if (measurementSystem.HasValue)
            {
                gVolumenstrom.MeasurementSystem = measurementSystem;
            }

            // A null sub curve type, or one that is not a Regeldifferenz member, passes a null
            // control difference to the regulator.
            var kennlinie = volumenstromRegler.GetVolumenstromKennlinie(subCurveType?.TryGetRegelDifferenzFromCurveType());
            // Callers must handle a null plot, which means the regulator has no curve for this
            // control difference.
            if (kennlinie == null)
            {
                return null;
            }

            var plotModel = new PlotModel
            {
                Title = string.Empty,
                TitleFontSize = options.TitleFontSize,
                Background = options.Background,
                PlotAreaBackground = options.PlotAreaBackground,
                Culture = cultureInfo
            };

            // Every setting of the curve must be numeric; a setting without a number throws at Value.
            var dataPoints = kennlinie.Kennlinie
                .Select(w => new DataPoint(w.Key.EinstellungNumerisch.Value, gVolumenstrom.GetDoubleValue(w.Value)))
                .OrderBy(d => d.X)
                .ToArray();

            var axisFactory = new LinearAxisFactory();
            // The axes run from the smallest to the largest point value. An empty curve makes Min
            // throw an InvalidOperationException here.
            plotModel.Axes.Add(axisFactory.CreateXAxis(dataPoints.Min(d => d.X), dataPoints.Max(d => d.X), options,
                                                       Resources.DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Einstellwert));
            plotModel.Axes.Add(axisFactory.CreateYAxis(dataPoints.Min(d => d.Y), dataPoints.Max(d => d.Y), options,
                                                       $"{Resources.VolumenstromRegler_Volumenstrom_in} {gVolumenstrom.Unit}"));

            plotModel.AddKennlinie(dataPoints, options, options.KennlinieColor);

            // Every curve point gets a fixed size 4 circle in the setting color, so the discrete
            // settings stay visible on the line.
            foreach (var dataPoint in dataPoints)
            {
                plotModel.Annotations.Add(new PointAnnotation
                {
                    X = dataPoint.X,
                    Y = dataPoint.Y,
                    Shape = MarkerType.Circle,
                    Size = 4,
                    Fill = options.EinstellWertStrokeColor
                });
            }

            // The flow of the current operating point, as a line across the settings.
            if (actualOperationPoint.HasValue)
            {
                plotModel.Annotations.Add(new LineAnnotation
                {
                    Type = LineAnnotationType.Horizontal,
                    Y = gVolumenstrom.GetDoubleValue(actualOperationPoint.Value.Volumenstrom),
                    Color = options.ActualOperationPointOptions.Color,
                    Text = gVolumenstrom.GetDisplayString(actualOperationPoint.Value.Volumenstrom)
                });
            }

            // The marker is drawn only when the operating point has a numeric setting. Its Y value
            // is read from the curve for that setting, not taken from the operating point's flow.
            if (ventilBetriebsPunkt?.VentilEinstellung?.EinstellungNumerisch != null)
            {
                var volumenstrom = kennlinie.GetYWert(ventilBetriebsPunkt.VentilEinstellung);
                // The label joins the setting and the formatted flow, for example "3 | 120 l/h" if
                // the globalizer formats it that way.
                plotModel.Annotations.Add(new PointAnnotation
                {
                    X = ventilBetriebsPunkt.VentilEinstellung.EinstellungNumerisch.Value,
                    Y = gVolumenstrom.GetDoubleValue(volumenstrom),
                    Shape = MarkerType.Circle,
                    Text = $"{ventilBetriebsPunkt.VentilEinstellung} | {gVolumenstrom.GetDisplayString(volumenstrom)}",
                    TextMargin = 10,
                    Size = options.ThermostatVentilEinstellungsPointOptions.CircleSize,
                    Fill = options.ActualOperationPointOptions.Color
                });
            }

            return plotModel;
        }
    }
}
