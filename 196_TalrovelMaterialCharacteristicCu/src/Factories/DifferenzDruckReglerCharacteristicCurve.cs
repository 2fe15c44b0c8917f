/*
 * Builds an OxyPlot chart of a differential pressure regulator's characteristic, with setting
 * values on the x axis and pressure drop on the y axis. The static entry point creates a fresh
 * instance and hands off to CreatePlotModel. CreatePlotModel converts every curve entry through
 * the instance's pressure-drop globalizer and sizes both axes from the converted data. It then
 * draws the curve with a circle on each entry and, when a valve setting is given, adds a labelled
 * marker for that setting.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Properties;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using OxyPlot;
using OxyPlot.Annotations;
using System;
using System.Globalization;
using System.Linq;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    /// <summary>
    /// Characteristic curve factory for differential pressure regulators.
    /// </summary>
    internal class DifferenzDruckReglerCharacteristicCurve
    {
        /// <summary>
        /// Passes false for showActualOperationsPointLine and no series callback; the unit system
        /// reaches the globalizer only when measurementSystem is non-null.
        /// </summary>
        public static PlotModel Create(IDifferenzDruckRegler differenzDruckRegler,
                                       VentilEinstellung ventilEinstellung,
                                       CharacteristicCurveOptions options,
                                       CultureInfo cultureInfo = null,
                                       MeasurementSystem? measurementSystem = null,
                                       bool? showOnlyEinstellwert = false)
        {
            DifferenzDruckReglerCharacteristicCurve factory = new DifferenzDruckReglerCharacteristicCurve();
            PlotModel result = factory.CreatePlotModel(differenzDruckRegler, options, ventilEinstellung, false, cultureInfo, measurementSystem);
            return result;
        }

        /// <summary>
        /// Turns DruckVerlust values into plain doubles, a unit label and display strings in its
        /// current measurement system; axis data and labels both go through it, so they share one
        /// unit.
        /// </summary>
        public DruckverlustHPaGlobalizer GDruckVerlust { get; } = new DruckverlustHPaGlobalizer();

        internal PlotModel CreatePlotModel(IDifferenzDruckRegler differenzDruckRegler,
                                           CharacteristicCurveOptions options,
                                           VentilEinstellung ventilEinstellung,
                                           bool showActualOperationsPointLine,
                                           CultureInfo cultureInfo,
                                           MeasurementSystem? measurementSystem,
                                           Action<PlotModelFactory> onBeforeCreatingSeries = null)
        {
            // A null measurement system keeps whatever the globalizer already uses, so a reused
            // instance keeps the setting of an earlier call.
            if (measurementSystem != null)
            {
                GDruckVerlust.MeasurementSystem = measurementSystem;
            }

            PlotModel plotModel = new PlotModel()
            {
                Title = "",
                TitleFontSize = options.TitleFontSize,
                Background = options.Background,
                PlotAreaBackground = options.PlotAreaBackground,
                Culture = cultureInfo
            };

            var axisFactory = new LinearAxisFactory();

            // The settings fix the x-axis range. Min and Max below need at least one setting with
            // a numeric value, because an empty or all-null sequence yields null and the later
            // Value access throws InvalidOperationException.
            var keys = differenzDruckRegler.DifferenzDruckKennlinie.Einstellungen.ToArray();

            // Each curve entry becomes a point with its numeric setting as X and its converted
            // pressure drop as Y; the y-axis range is taken from these values, so the curve must
            // not be empty either.
            var dataPoints = differenzDruckRegler.DifferenzDruckKennlinie.Kennlinie.Select(w =>
            {
                return new DataPoint(w.Key.EinstellungNumerisch.Value,
                                     GDruckVerlust.GetDoubleValue(w.Value));
            }).ToArray();

            double? maxValue = keys.Max(v => v.EinstellungNumerisch);
            double? minValue = keys.Min(v => v.EinstellungNumerisch);

            var xAxis = axisFactory.CreateXAxis(minValue.Value,
                                                maxValue.Value,
                                                options,
                                                Resources.DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Einstellwert);
            var yAxis = axisFactory.CreateYAxis(dataPoints.Min(d => d.Y),
                                                dataPoints.Max(d => d.Y),
                                                options,
                                                string.Format(Resources.CharacteristicCurve_DruckVerlust, GDruckVerlust.Unit));

            plotModel.Axes.Add(xAxis);
            plotModel.Axes.Add(yAxis);

            plotModel.AddKennlinie(dataPoints,
                                   options,
                                   options.KennlinieColor);

            // Marks every curve entry with a small circle at the same converted coordinates as the
            // line, so the support points stay visible on top of the curve.
            foreach (var item in differenzDruckRegler.DifferenzDruckKennlinie.Kennlinie)
            {
                var point = new PointAnnotation
                {
                    X = item.Key.EinstellungNumerisch.Value,
                    Y = GDruckVerlust.GetDoubleValue(item.Value),

                    Shape = MarkerType.Circle,

                    // Use preselect color
                    Size = 4,
                    Fill = options.EinstellWertStrokeColor
                };

                plotModel.Annotations.Add(point);
            }

            if (ventilEinstellung != null)
            {
                double einstellwert = ventilEinstellung.EinstellungNumerisch.Value;
                // The pressure drop for the chosen setting comes from the curve's GetYWert, so the
                // setting need not equal one of the curve entries.
                DruckVerlust druckverlust = differenzDruckRegler.DifferenzDruckKennlinie.GetYWert(ventilEinstellung);

                string einstellwertText = $"Einstellwert: {einstellwert} | Differenzdruck: {GDruckVerlust.GetDisplayString(druckverlust)}";

                // Puts the label on the side with more room, because Right alignment sets the
                // text's right end at the point so that it runs left. With a largest setting of 8
                // the threshold is 4: a setting of 5 gets its label on the left and a setting of 3
                // on the right. The two branches differ only in this alignment.
                if (einstellwert > (maxValue / 2) == true)
                {
                    var pointAnnotation = new PointAnnotation
                    {
                        X = einstellwert,
                        Y = GDruckVerlust.GetDoubleValue(druckverlust),
                        Shape = MarkerType.Circle,
                        Text = einstellwertText,
                        TextHorizontalAlignment = OxyPlot.HorizontalAlignment.Right,
                        TextVerticalAlignment = VerticalAlignment.Middle,
                        TextMargin = 10,
                        Size = options.ThermostatVentilEinstellungsPointOptions.CircleSize,
                        Fill = options.ActualOperationPointOptions.Color
                    };
                    plotModel.Annotations.Add(pointAnnotation);
                }
                else
                {
                    var pointAnnotation = new PointAnnotation
                    {
                        X = einstellwert,
                        Y = GDruckVerlust.GetDoubleValue(druckverlust),
                        Shape = MarkerType.Circle,
                        Text = einstellwertText,
                        TextHorizontalAlignment = OxyPlot.HorizontalAlignment.Left,
                        TextVerticalAlignment = VerticalAlignment.Middle,
                        TextMargin = 10,
                        Size = options.ThermostatVentilEinstellungsPointOptions.CircleSize,
                        Fill = options.ActualOperationPointOptions.Color
                    };
                    plotModel.Annotations.Add(pointAnnotation);
                }
            }

            return plotModel;
        }
    }
}
