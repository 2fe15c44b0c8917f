/*
 * Builds two OxyPlot charts for a valve whose Kv value is chosen by settings: a
 * pressure-loss-over-flow chart with one curve per setting, and a chart of Kv value over setting.
 * Both turn the sub-curve enum into an optional control difference, read the valve's Kv curve for
 * that difference, and call GetVentilEinstellungenForKvMinMax to find the settings at the lowest
 * and highest Kv. Create hands most drawing to AufKvWertEinstellbaresVentilPlotModelFactory and
 * gives it lambdas that convert flow and pressure to display units and look up Kv per setting,
 * while CreateKvValueCurve fills its PlotModel itself. Curves, areas and axis ranges that depend
 * on the Kv curve are added only when both extreme settings and both Kv values were found.
 */
namespace Talrovel.Material.CharacteristicCurves.Factories
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Material.CharacteristicCurves.Extensions;
    using Talrovel.Material.CharacteristicCurves.Model;
    using Talrovel.Material.CharacteristicCurves.Model.CurveTypes;
    using Talrovel.Material.CharacteristicCurves.Properties;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Material.TechnicalData.HeizungsArmaturen;
    using OxyPlot;
    using OxyPlot.Annotations;
    using OxyPlot.Axes;
    using OxyPlot.Series;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Charcteristik-Kurve of AufKvWert-einstellbare Ventile.
    /// </summary>
    internal class AufKvWertEinstellbaresVentilCharacteristicCurve
    {
        /// <summary>
        /// Method to create OxyPlot for AufKvWertEinstellbaresVentilCharacteristicCurve.
        /// </summary>
        /// <param name="aufKvWertEinstellbaresVentil">Aud Kv-Wert einstellbares-Ventil</param>
        /// <param name="options">Plotoptions.</param>
        /// <param name="ventilBetriebsPunkt">Ventil betriebs Punkt.</param>
        /// <param name="subCurveType">Regel Differenz.</param>
        /// <param name="cultureInfo">Culture info.</param>
        /// <param name="measurementSystem">Measurementsystem.</param>
        /// <returns>Returns the OxyPlot.</returns>
        public static PlotModel Create(
         IAufKvWertEinstellbaresVentil aufKvWertEinstellbaresVentil,
            CharacteristicCurveOptions options,
            VentilBetriebsPunkt ventilBetriebsPunkt,
            Enum subCurveType,
            CultureInfo cultureInfo = null,
            MeasurementSystem? measurementSystem = null)
        {
            // Get globalizer
            DruckverlustHPaGlobalizer gDruckVerlust = new DruckverlustHPaGlobalizer();
            VolumenstromLhGlobalizer gVolumenstrom = new VolumenstromLhGlobalizer();

            // Units are changed only when a measurement system is passed, so without one both
            // globalizers keep their own default system.
            if (measurementSystem.HasValue)
            {
                gVolumenstrom.MeasurementSystem = measurementSystem;
                gDruckVerlust.MeasurementSystem = measurementSystem;
            }

            // The value may be null, and every Kv curve lookup in Create uses this same value, so
            // all curves, extremes and area refer to one control difference.
            double? regelDifferenz = subCurveType.TryGetRegelDifferenzFromCurveType();

            LogarithmicAxisFactory logarithmicAxisFactory = new LogarithmicAxisFactory();

            // dpMax ends up as the larger of the valve's maximum pressure loss for this control
            // difference and its noise-limit differential pressure; when the first is missing, the
            // noise limit is taken as it stands.
            DruckVerlust? dpMax = aufKvWertEinstellbaresVentil.GetMaximalerDruckVerlust(regelDifferenz);
            if (!dpMax.HasValue || (aufKvWertEinstellbaresVentil.MaximalerDifferenzDruckGeräuschgrenze > dpMax))
            {
                dpMax = aufKvWertEinstellbaresVentil.MaximalerDifferenzDruckGeräuschgrenze;
            }

            // The coalesce falls back to the axis factory's default maximum when even the noise
            // limit gave no value.
            DruckVerlust dpVentilMax = dpMax ?? logarithmicAxisFactory.DpMax;

            // dpMax itself must also be filled here, because its Value is read without a check
            // when the plot factory is built.
            if (!dpMax.HasValue)
            {
                dpVentilMax = logarithmicAxisFactory.DpMax;
                dpMax = dpVentilMax;
            }

            // Minimaler Druckverlust wird diskret ermittelt.
            DruckVerlust dpMin = AufKvWertEinstellbaresVentilPlotModelFactory.ErmittleMinimalenDruckVerlust(
                                         logarithmicAxisFactory.DpMin,
                                         ventilBetriebsPunkt,
                                         null,
                                         (einstellWert) =>
                                         {
                                             // The lambda captures the control difference and the
                                             // valve, so the factory can ask for the Kv of any
                                             // setting without knowing either.
                                             return GetKvWert(einstellWert, regelDifferenz, aufKvWertEinstellbaresVentil);
                                         });

            // The pressure range handed to the factory runs from the discretely found minimum to
            // 1.2 times dpMax, leaving headroom above the highest limit; for example a dpMax of
            // 400 gives an upper bound of 480 in the same pressure type.
            AufKvWertEinstellbaresVentilPlotModelFactory plotFactory = new AufKvWertEinstellbaresVentilPlotModelFactory(
                options,
                ventilBetriebsPunkt,
                null,
                cultureInfo,
                dpMin,
                dpMax.Value * 1.2,
                logarithmicAxisFactory,
                gVolumenstrom.Unit,
                (Volumenstrom volumenstrom) =>
                {
                    // Flow values are turned into plain numbers in the unit of gVolumenstrom, the
                    // same unit whose name is passed just above for labelling.
                    return gVolumenstrom.GetDoubleValue(volumenstrom);
                },
                (einstellWert) =>
                {
                    return GetKvWert(einstellWert, regelDifferenz, aufKvWertEinstellbaresVentil);
                },
                (druckVerlust) =>
                {
                    // Pressure values go through the same globalizer whose unit appears in the
                    // y-axis title added at the end.
                    return gDruckVerlust.GetDoubleValue(druckVerlust);
                });

            // Minimaler und Maximaler-Kv Wert auslesen.
            GetVentilEinstellungenForKvMinMax(aufKvWertEinstellbaresVentil, regelDifferenz, out VentilEinstellung ventilEinstellungKvMin, out VentilEinstellung ventilEinstellungKvMax, out KvWert? kvMin, out KvWert? kvMax);

            // Min- und Max-Werte für achsen ermitteln.
            if (ventilEinstellungKvMin != null && ventilEinstellungKvMax != null && kvMin.HasValue && kvMax.HasValue)
            {
                // This runs before the area and the per-setting curves are added, using the
                // settings found at the lowest and highest Kv.
                plotFactory.ErmittlevMinvMax(ventilEinstellungKvMin, ventilEinstellungKvMax);

                // The settings come from the same Kv curve, for the same control difference, that
                // produced the extremes.
                VentilEinstellung[] ventilEinstellungen = aufKvWertEinstellbaresVentil.GetKvWertKennlinie(regelDifferenz).Einstellungen.ToArray();

                // Abfrage, ob die Einstellungen für das Ventil stufenlos sind.
                if (ventilEinstellungen.All(e => e.IsStufenloseEinstellung))
                {
                  // The shaded area appears only when every setting is stepless; it is bounded by
                  // the curves of the first and last setting in the curve's order, together with
                  // the lowest and highest Kv.
                  plotFactory.AddArea(
                      plotFactory.CreateDataPointsLogarithmisch(ventilEinstellungen.First()),
                      plotFactory.CreateDataPointsLogarithmisch(ventilEinstellungen.Last()),
                      ventilEinstellungen.First(),
                      ventilEinstellungen.Last(),
                      kvMin.Value,
                      kvMax.Value);
                }

                // Kennlinien für die unterschiedlichen einstellwerte.
                foreach (VentilEinstellung ventileinstellung in ventilEinstellungen)
                {
                    // Intermediate steps get their own colour and no alpha value, while regular
                    // settings use alpha 10/12, about 0.83.
                    OxyColor color = ventileinstellung.IsZwischenschritt ? options.EinstellWertZwischenschrittLineColor : options.EinstellWertLineColor;
                    double? lineAlpha = ventileinstellung.IsZwischenschritt ? (double?)null : 1.0 * 10f / 12f;

                    // Each curve's Kv is read anew from the valve's curve for the current control
                    // difference and then passed with the setting to the factory.
                    plotFactory.AddKennlinieFürEinstellWert(ventileinstellung, aufKvWertEinstellbaresVentil.GetKvWertKennlinie(regelDifferenz).GetYWert(ventileinstellung), color, lineAlpha);
                }
            }

            // Achsen hinzufügen.
            plotFactory.AddXAxis();

            // The axis title is the resource text followed by the pressure globalizer's unit name
            // in parentheses.
            plotFactory.AddYAxis(Properties.Resources.ArmaturCharacteristicCurveFactory_AddYAxis_Druck + " (" + gDruckVerlust.Unit + ")");
            plotFactory.AddVentilBetriebsPunkt(false);
            // This line gets the valve's unadjusted maximum pressure loss, which may be null, and
            // its maximum differential pressure, not the dpMax chosen above from the noise limit.
            plotFactory.AddMaxDruckLinie(aufKvWertEinstellbaresVentil.GetMaximalerDruckVerlust(regelDifferenz), aufKvWertEinstellbaresVentil.MaximalerDifferenzDruck, options);

            // The factory holds the model it built up through the calls above, and that model is
            // returned.
            return plotFactory.Model;
        }

        /// <summary>
        /// Method to get VentilEinstellungen for KvMin Max
        /// </summary>
        /// <param name="aufKvWertEinstellbaresVentil">Auf kv wert einstellbares Ventil.</param>
        /// <param name="regelDifferenz">Regel difference.</param>
        /// <param name="ventilEinstellungKvMin">Ventil einstellung kv min.</param>
        /// <param name="ventilEinstellungKvMax">Ventil einstellung kv max.</param>
        /// <param name="kvMin">Kv min.</param>
        /// <param name="kvMax">Kv max.</param>
        private static void GetVentilEinstellungenForKvMinMax(IAufKvWertEinstellbaresVentil aufKvWertEinstellbaresVentil, double? regelDifferenz, out VentilEinstellung ventilEinstellungKvMin, out VentilEinstellung ventilEinstellungKvMax, out KvWert? kvMin, out KvWert? kvMax)
        {
            // All outputs start as null, so any lookup that fails leaves its pair null and the
            // callers skip all Kv-based drawing.
            ventilEinstellungKvMin = null;
            ventilEinstellungKvMax = null;
            kvMin = null;
            kvMax = null;

            // Each extreme has its own try block, so a failure on the minimum does not stop the
            // maximum from being read; any exception is swallowed.
            try
            {
                kvMin = aufKvWertEinstellbaresVentil.GetKvWertKennlinie(regelDifferenz).MinimalerYWert;
                // The lowest Kv value is mapped back to the setting that yields it, with all three
                // flags of the reverse lookup set to false.
                ventilEinstellungKvMin = aufKvWertEinstellbaresVentil.GetKvWertKennlinie(regelDifferenz).GetVentilEinstellung(kvMin.Value, false, false, false);
            }
            catch (Exception)
            {
            }

            try
            {
                // Same as for the minimum, but for the highest Kv value of the curve.
                kvMax = aufKvWertEinstellbaresVentil.GetKvWertKennlinie(regelDifferenz).MaximalerYWert;
                ventilEinstellungKvMax = aufKvWertEinstellbaresVentil.GetKvWertKennlinie(regelDifferenz).GetVentilEinstellung(kvMax.Value, false, false, false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method to get Kv vertt of Ventil Einstllung
        /// </summary>
        /// <param name="ventilEinstellung">Ventil Einstllung.</param>
        /// <returns>Returns the Kv wert from Ventil einstellung.</returns>
        /// <param name="subCurveType">Regel differenz.</param>
        /// <param name="aufKvWertEinstellbaresVentil">Auf kv wert einstellbares ventil.</param>
        private static KvWert? GetKvWert(VentilEinstellung ventilEinstellung, double? subCurveType, IAufKvWertEinstellbaresVentil aufKvWertEinstellbaresVentil)
        {
            // The parameter named subCurveType carries the control difference as a double, not the
            // enum; the non-nullable result is returned as a nullable KvWert.
            KvWert kvWert = aufKvWertEinstellbaresVentil.GetKvWertKennlinie(subCurveType).GetYWert(ventilEinstellung);

            return kvWert;
        }

        /// <summary>
        /// Method to create OxyPlot Kv value curve for AufKvWertEinstellbaresVentilCharacteristicCurve.
        /// </summary>
        /// <param name="aufKvWertEinstellbaresVentil">Aud Kv-Wert einstellbares-Ventil</param>
        /// <param name="options">Plotoptions.</param>
        /// <param name="ventilBetriebsPunkt">Ventil betriebs Punkt.</param>
        /// <param name="kvSoll">Kv soll.</param>
        /// <param name="autoritätsBand">Autorität Band.</param>
        /// <param name="subCurveType">Regel Differenz.</param>
        /// <param name="cultureInfo">Culture info.</param>
        /// <param name="measurementSystem">Measurementsystem.</param>
        /// <returns>Returns the OxyPlot.</returns>
        public static PlotModel CreateKvValueCurve(
        IAufKvWertEinstellbaresVentil aufKvWertEinstellbaresVentil,
            CharacteristicCurveOptions options,
            VentilBetriebsPunkt ventilBetriebsPunkt,
            KvWert? kvSoll,
            AutoritätsBand autoritätsBand,
            Enum subCurveType,
            CultureInfo cultureInfo = null,
            MeasurementSystem? measurementSystem = null)
        {
            // Every Kv value on this chart, from points, band and target line to the y-axis range,
            // is converted through this one globalizer.
            KvWertM3HGlobalizer gKvWert = new KvWertM3HGlobalizer();

            // The local function reads gKvWert at call time, so the measurement system set just
            // below applies to every conversion.
            double GetKvWertInUnit(KvWert kvWert)
            {
                return gKvWert.GetDoubleValue(kvWert);
            }

            if (measurementSystem.HasValue)
            {
                gKvWert.MeasurementSystem = measurementSystem;
            }

            double? regelDifferenz;

            // Only RegelDifferenz1K and RegelDifferenz2K map to 1 and 2; any other value,
            // including an enum of another type, gives null.
            switch (subCurveType)
            {
                case Regeldifferenz.RegelDifferenz1K:
                    regelDifferenz = 1;
                    break;
                case Regeldifferenz.RegelDifferenz2K:
                    regelDifferenz = 2;
                    break;

                default:
                    regelDifferenz = null;
                    break;
            }

            // The model starts with no axes or series, and its culture may be null when none is
            // passed.
            PlotModel plotModel = new PlotModel()
            {
                Title = string.Empty,
                TitleFontSize = options.TitleFontSize,
                Background = options.Background,
                PlotAreaBackground = options.PlotAreaBackground,
                Culture = cultureInfo,
            };

            LinearAxisFactory linearAxisFactory = new LinearAxisFactory();

            // Minimaler und Maximaler-Kv Wert auslesen.
            GetVentilEinstellungenForKvMinMax(aufKvWertEinstellbaresVentil, regelDifferenz, out VentilEinstellung ventilEinstellungKvMin, out VentilEinstellung ventilEinstellungKvMax, out KvWert? kvMin, out KvWert? kvMax);

            // The lifted multiplication keeps a null maximum null and otherwise adds 10 % headroom
            // for the y axis, e.g. 4.0 becomes 4.4.
            kvMax *= 1.1;

            if (ventilEinstellungKvMin != null && ventilEinstellungKvMax != null && kvMin.HasValue && kvMax.HasValue)
            {
                VentilEinstellung[] ventilEinstellungen = aufKvWertEinstellbaresVentil.GetKvWertKennlinie(regelDifferenz).Einstellungen.ToArray();

                // Achse für die Einstellwerte erstellen und einstellungen hinzufügen.
                IKennlinieFürEinstellbaresVentil<KvWert> ventilKennlinieKv = aufKvWertEinstellbaresVentil.GetKvWertKennlinie(regelDifferenz);
                // Point annotations are collected here and added to the model only after the
                // Kv-target line and the band labels.
                List<Annotation> annotations = new List<Annotation>();

                void AddEinstellwertAnnotation(double x, KvWert kv, VentilEinstellung einstellung)
                {
                    // A point is marked as the operating point when the operating point's setting
                    // and this setting give the same text; with no operating point the comparison
                    // is false.
                    bool selected = (ventilBetriebsPunkt?.VentilEinstellung.ToString() == einstellung.ToString());

                    PointAnnotation point = new PointAnnotation()
                    {
                        X = x,
                        Y = GetKvWertInUnit(kv),
                        Shape = MarkerType.Circle,
                        Fill = selected ? options.ActualOperationPointOptions.Color : options.ThermostatVentilEinstellungsPointOptions.Color,
                        Size = options.ThermostatVentilEinstellungsPointOptions.CircleSize,
                    };

                    annotations.Add(point);
                }

                // One label per regular setting, in the same order as the integer x positions.
                List<string> einstellwert = new List<string>();

                List<DataPoint> logarithmischeEinstellWerte = new List<DataPoint>();
                // i counts regular settings only and is the x position of the next one, so after
                // the loop it equals their number.
                int i = 0;

                // Intermediate steps are held here until the next regular setting, which fixes
                // where they are placed.
                List<VentilEinstellung> zwischenschritte = new List<VentilEinstellung>();

                foreach (VentilEinstellung ventileinstellung in ventilEinstellungen)
                {
                    // Intermediate steps get no axis label and no point on the curve, only an
                    // annotation.
                    if (ventileinstellung.IsZwischenschritt)
                    {
                        zwischenschritte.Add(ventileinstellung);
                    }
                    else
                    {
                        // Einstellwerte, die vorher als Zwischenschritt vorhanden waren, ergänzen.
                        double count = (i - 1.0);
                        // Buffered steps are spread evenly between the previous regular position
                        // and i; with i = 3 and two steps each adds 1/3, giving 2.33 and 2.67.
                        // Steps before the first regular setting start from -1, and steps after
                        // the last one are never placed.
                        foreach (VentilEinstellung zwischengelegteEinstellung in zwischenschritte)
                        {
                            count += (1 / (zwischenschritte.Count + 1.0));

                            var kvWertEinstellwert = ventilKennlinieKv.GetYWert(zwischengelegteEinstellung);
                            AddEinstellwertAnnotation(count, kvWertEinstellwert, zwischengelegteEinstellung);
                        }

                        // Einstellwert ergänzen
                        zwischenschritte.Clear();

                        // A regular setting adds a curve point and an annotation at integer x and
                        // then moves i on.
                        var kvWert = ventilKennlinieKv.GetYWert(ventileinstellung);
                        logarithmischeEinstellWerte.Add(new DataPoint(i, GetKvWertInUnit(kvWert)));
                        AddEinstellwertAnnotation(i, kvWert, ventileinstellung);

                        // Labels use the setting's text with format F2.
                        einstellwert.Add(ventileinstellung.GetEinstellungAsString("F2"));
                        i++;
                    }
                }

                // Label k sits at x = k, so the axis spans 0 to i - 1, the positions of the first
                // and last regular setting.
                AlphanumericAxis einstellwerte = new AlphanumericAxis()
                {
                    Position = AxisPosition.Bottom,
                    MajorStep = 1,
                    Minimum = 0,
                    Maximum = (i - 1),
                    Title = Resources.AufKvWertEinstellbaresVentilCharacteristicCurve_CreateKvValueCurve_Einstellwert,

                    AxisTitleDistance = options.AxisTitleDistance,
                    MajorGridlineStyle = options.MajorGridlineStyle,
                    MajorGridlineColor = options.MajorGridlineColor,
                    MinorGridlineStyle = LineStyle.None,
                    MinorGridlineThickness = 0,
                };

                einstellwerte.Labels.AddRange(einstellwert);

                // Kv-soll hinzufügen
                if (kvSoll.HasValue)
                {
                    // The target Kv is converted through the same globalizer as the points, so the
                    // line uses the plotted unit.
                    LineAnnotation annotationKvSoll = new LineAnnotation()
                    {
                        Type = LineAnnotationType.LinearEquation,
                        Y = GetKvWertInUnit(kvSoll.Value),
                        Color = OxyColors.Green,
                        StrokeThickness = 2,
                        LineStyle = LineStyle.Solid,
                        Text = Resources.AufKvWertEinstellbaresVentilCharacteristicCurve_CreateKvValueCurve_Kv_Soll,
                        TextColor = options.TextAnnotationColor,
                        TextHorizontalAlignment = OxyPlot.HorizontalAlignment.Left,
                        TextVerticalAlignment = VerticalAlignment.Bottom,
                        TextLinePosition = 0.1,
                        FontSize = options.TextAnnotationFontSize,
                    };

                    plotModel.Annotations.Add(annotationKvSoll);
                }

                // Fläche des Autorität hinzufügen
                if (autoritätsBand != null)
                {
                    // The band is filled with light green at alpha 50 of 255 so the curve and
                    // points stay visible through it.
                    AreaSeries autoritätsBandArea = new AreaSeries()
                    {
                        Color = OxyColor.FromAColor(50, OxyColors.LightGreen),
                        StrokeThickness = 0,
                        LineStyle = LineStyle.None,
                    };

                    // Points form the lower edge at the minimum-authority Kv across the whole
                    // setting range 0 to i - 1.
                    autoritätsBandArea.Points.Add(new DataPoint(0, GetKvWertInUnit(autoritätsBand.AutoritätMinKvWert)));
                    autoritätsBandArea.Points.Add(new DataPoint(i - 1, GetKvWertInUnit(autoritätsBand.AutoritätMinKvWert)));

                    // Points2 forms the upper edge at the maximum-authority Kv over the same
                    // range.
                    autoritätsBandArea.Points2.Add(new DataPoint(0, GetKvWertInUnit(autoritätsBand.AutoritätMaxKvWert)));
                    autoritätsBandArea.Points2.Add(new DataPoint(i - 1, GetKvWertInUnit(autoritätsBand.AutoritätMaxKvWert)));

                    plotModel.Series.Add(autoritätsBandArea);

                    // Beschriftung des Bands
                    TextAnnotation autoritätsBandLabel = new TextAnnotation()
                    {
                        Text = string.Format("a{0} %", autoritätsBand.AutoritätMin.InProzent),
                        TextPosition = new DataPoint(0, GetKvWertInUnit(autoritätsBand.AutoritätMinKvWert)),
                        TextColor = options.TextAnnotationColor,
                        TextHorizontalAlignment = OxyPlot.HorizontalAlignment.Left,
                        TextVerticalAlignment = VerticalAlignment.Top,
                        FontSize = options.TextAnnotationFontSize,
                        Stroke = options.TextAnnotationStrokeColor,
                        Background = options.TextAnnotationBackgroundColor,
                        StrokeThickness = options.TextAnnotationStrokeThickness,
                    };

                    // The label for the minimum authority is top-aligned at the lower edge's y
                    // value, so its text hangs below that edge.
                    plotModel.Annotations.Add(autoritätsBandLabel);

                    // The maximum-authority label is bottom-aligned at the upper edge, so its text
                    // sits above that edge.
                    TextAnnotation autoritätsBandLabel2 = new TextAnnotation()
                    {
                        Text = string.Format("a{0} %", autoritätsBand.AutoritätMax.InProzent),
                        TextPosition = new DataPoint(0, GetKvWertInUnit(autoritätsBand.AutoritätMaxKvWert)),
                        TextColor = options.TextAnnotationColor,
                        TextHorizontalAlignment = OxyPlot.HorizontalAlignment.Left,
                        TextVerticalAlignment = VerticalAlignment.Bottom,
                        FontSize = options.TextAnnotationFontSize,
                        Stroke = options.TextAnnotationStrokeColor,
                        Background = options.TextAnnotationBackgroundColor,
                        StrokeThickness = options.TextAnnotationStrokeThickness,
                    };

                    plotModel.Annotations.Add(autoritätsBandLabel2);
                }

                // The setting points are added last among the annotations, after the target line
                // and band labels.
                foreach (Annotation einstellwertAnnotation in annotations)
                {
                    plotModel.Annotations.Add(einstellwertAnnotation);
                }

                // Achsen hinzufügen
                plotModel.Axes.Add(einstellwerte);
                // The y axis runs from the lowest Kv to the raised maximum, both in display units,
                // and its title names the Kv unit.
                plotModel.Axes.Add(
                    linearAxisFactory.CreateYAxis(
                    GetKvWertInUnit(kvMin.Value),
                    GetKvWertInUnit(kvMax.Value),
                    options,
                    "Kv-Wert in " + gKvWert.Unit));

                // Kennlinien hinzufügen
                plotModel.AddKennlinie(logarithmischeEinstellWerte.ToArray(), options, options.KennlinieColor);
            }

            // When the extremes could not be found, the model is returned with only its title and
            // background settings, and no axes, series or annotations.
            return plotModel;
        }
    }
}
