/*
 * Builds OxyPlot charts for a manually adjustable throttling valve: a pressure-loss-over-flow
 * chart with one curve per setting, and a linear chart of kv value over setting value. Create
 * passes unit converters and a kv lookup to AufKvWertEinstellbaresVentilPlotModelFactory, which
 * gathers curves, axes and operating points into its Model. GetKvWert is the shared lookup that
 * turns a setting into a kv value through its numeric form. CreateKvValueCurve builds its model
 * directly and converts every kv through one globalizer, so the curve, the axis range and the
 * markers share one unit.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using OxyPlot;
using OxyPlot.Annotations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Properties;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    internal class DrosselArmaturManuellCharacteristicCurveFactory
    {
        public static PlotModel Create(IDrosselArmaturManuell drosselArmaturManuell,
            bool? lowFlowRate,
            VentilBetriebsPunkt ventilBetriebsPunkt,
            VentilBetriebsPunkt sollVentilBetriebsPunkt,
            CharacteristicCurveOptions options,
            CultureInfo cultureInfo = null,
            MeasurementSystem? measurementSystem = default,
            bool? showOnlyEinstellwert = false)
        {
            var gDruckVerlust = new DruckverlustHPaGlobalizer();
            // The flow globalizer is chosen once and feeds both the axis unit label and the flow
            // conversion delegate, so the axis text and the plotted values match; only an explicit
            // true for lowFlowRate selects the Lh globalizer, while false and null both select Ls.
            var gVolumenstrom = lowFlowRate == true ?
                new VolumenstromLhGlobalizer() as Globalizer<Volumenstrom> :
                new VolumenstromLsGlobalizer();
            // Without a measurement system both globalizers keep their defaults; when one is given
            // it is set on both, so pressure and flow switch together.
            if (measurementSystem != null)
            {
                gVolumenstrom.MeasurementSystem = measurementSystem;
                gDruckVerlust.MeasurementSystem = measurementSystem;
            }
            var logFac = new LogarithmicAxisFactory();
            // The noise limit wins when the plain maximum is null or smaller, and DpMax is used if
            // the noise limit is null too; a null noise limit compared with a set maximum yields
            // false, so the maximum is kept. For example, a maximum of 300 with a noise limit of
            // 200 keeps 300, which becomes 360 as the chart bound after the 1.2 factor below.
            var maximalerDifferezDRuck = drosselArmaturManuell.MaximalerDifferenzDruck == null || drosselArmaturManuell.MaximalerDifferenzDruckGeräuschgrenze > drosselArmaturManuell.MaximalerDifferenzDruck ?
                drosselArmaturManuell.MaximalerDifferenzDruckGeräuschgrenze ?? logFac.DpMax :
                drosselArmaturManuell.MaximalerDifferenzDruck;
            // The lower pressure bound comes from DpMin and both operating points, using the same
            // kv lookup as the setting curves.
            var minimalerDruckVerlust = AufKvWertEinstellbaresVentilPlotModelFactory.ErmittleMinimalenDruckVerlust(logFac.DpMin, ventilBetriebsPunkt, sollVentilBetriebsPunkt, einstellWert => GetKvWert(einstellWert, drosselArmaturManuell) );
            var fac = new AufKvWertEinstellbaresVentilPlotModelFactory(options, ventilBetriebsPunkt, sollVentilBetriebsPunkt, cultureInfo, minimalerDruckVerlust, maximalerDifferezDRuck.Value* 1.2, logFac, gVolumenstrom.Unit,
                volumenstrom => gVolumenstrom.GetDoubleValue(volumenstrom), einstellWert => GetKvWert(einstellWert, drosselArmaturManuell), druckVerlust => gDruckVerlust.GetDoubleValue(druckVerlust));

            var einstellungen = drosselArmaturManuell.KvWertKennlinie.Kennlinie.Keys.ToArray();
            // The band between the minimum and maximum setting is filled only when every setting
            // is stepless; an empty key set also counts as all stepless under All.
            var alleStufenlos = einstellungen.All(e => e.IsStufenloseEinstellung);
            // If the min/max lookup or the band throws, the outer catch still lets the axes,
            // operating points and pressure limit lines below be added, giving a chart without
            // setting curves.
            try
            {
                var mInKv = drosselArmaturManuell.GetMinKvWert();
                var mAxKv = drosselArmaturManuell.GetMaxKvWert();
                // The settings for the smallest and largest kv are looked up back from the
                // characteristic and passed to ErmittlevMinvMax before any data points are
                // created.
                var minEinst = drosselArmaturManuell.KvWertKennlinie.GetVentilEinstellung(mInKv, false, false, false);
                var maxEinst = drosselArmaturManuell.KvWertKennlinie.GetVentilEinstellung(mAxKv, false, false, false);
                fac.ErmittlevMinvMax(minEinst, maxEinst);
                if (alleStufenlos)
                {
                    fac.AddArea(fac.CreateDataPointsLogarithmisch(minEinst), fac.CreateDataPointsLogarithmisch(maxEinst), minEinst, maxEinst, mInKv, mAxKv, true);
                }

                var erste = einstellungen.FirstOrDefault();
                var letzte = einstellungen.LastOrDefault();
                foreach (var einstellung in einstellungen)
                {
                    // The inner catch drops only the setting that fails, so the remaining setting
                    // curves are still drawn.
                    try
                    {
                        var kvWert = GetKvWert(einstellung, drosselArmaturManuell);
                        // Settings without a numeric form give a null kv and get no curve.
                        if (kvWert != null)
                        {
                            // The first setting, the last setting, and whole-number settings that
                            // are not intermediate steps use the main colour and pass 10.0/12; all
                            // other settings use the intermediate-step colour and pass null.
                            var besonder = einstellung == erste || einstellung == letzte || einstellung.IstGanzzahligUndKeinZwischenschritt();
                            var farbe = besonder ? options.EinstellWertLineColor : options.EinstellWertZwischenschrittLineColor;
                            fac.AddKennlinieFürEinstellWert(einstellung, kvWert.Value, farbe, besonder ? 10.0 / 12 : default(double?));
                        }
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
            catch
            {
                //ignore
            }

            fac.AddXAxis();
            fac.AddYAxis(Resources.ArmaturCharacteristicCurveFactory_AddYAxis_Druck + " (" + gDruckVerlust.Unit + ")");
            fac.AddSollVentilBetriebsPunkt(showOnlyEinstellwert);
            fac.AddVentilBetriebsPunkt(showOnlyEinstellwert);
            fac.AddMaxDruckLinie(drosselArmaturManuell.MaximalerDifferenzDruckGeräuschgrenze, drosselArmaturManuell.MaximalerDifferenzDruck, options);
            return fac.Model;
        }

        /// <summary>
        /// Returns null when the setting has no numeric value; otherwise it returns the result of
        /// TryBerechneKvwert for that number unchanged, so callers must handle a null kv.
        /// </summary>
        private static KvWert? GetKvWert(VentilEinstellung ventilEinstellung, IDrosselArmaturManuell drosselArmaturManuell)
        {
            var e = ventilEinstellung.TryGetEinstellungNumerisch();
            if (e == null)
            {
                return null;
            }

            var kvWert = drosselArmaturManuell.TryBerechneKvwert(e.Value);
            return kvWert;
        }

        public static PlotModel CreateKvValueCurve(IDrosselArmaturManuell drosselArmaturManuell,
            CharacteristicCurveOptions options,
            VentilBetriebsPunkt ventilBetriebsPunkt,
            VentilBetriebsPunkt sollVentilBetriebsPunkt,
            KvWert? kvSoll,
            CultureInfo cultureInfo = null,
            MeasurementSystem? measurementSystem = default)
        {
            var gKvWert = new KvWertM3HGlobalizer();
            if (measurementSystem != null)
            {
                gKvWert.MeasurementSystem = measurementSystem;
            }
            var plotModel = new PlotModel { Title = "", TitleFontSize = options.TitleFontSize, Background = options.Background, PlotAreaBackground = options.PlotAreaBackground, Culture = cultureInfo };
            var factory = new LinearAxisFactory();
            var minOfY =  drosselArmaturManuell.GetMinKvWert();
            // The Y axis runs from the smallest kv to 10% above the largest, e.g. kv 0.5 to 4
            // gives 0.5 to 4.4 before unit conversion.
            var maxOfY = drosselArmaturManuell.GetMaxKvWert() * 1.1;
            // The X values are the setting values of the characteristic's value pairs; Min and Max
            // throw on an empty array, so at least one pair is needed.
            var einstellWerte = drosselArmaturManuell.Kennlinie.WertePaare.Select(wp => wp.X).ToArray();
            var annotations = new List<Annotation>();
            // The selection is lazy: each kv is computed only when ToArray runs for AddKennlinie,
            // and .Value throws if a setting's kv cannot be calculated.
            var dataPoints = einstellWerte.Select(e =>
            {
                var kvWert = drosselArmaturManuell.TryBerechneKvwert(e);
                return new DataPoint(e, Convert(kvWert.Value));
            });

            var sollEinstellWert = sollVentilBetriebsPunkt?.VentilEinstellung.TryGetEinstellungNumerisch();
            // A marker is added only when its numeric setting lies inside the plotted setting
            // range, inclusive at both ends, so it stays on the X axis.
            if (sollEinstellWert != null && sollEinstellWert.Value >= einstellWerte.Min() && sollEinstellWert.Value <= einstellWerte.Max())
            {
                AddAnnotation(sollEinstellWert.Value, AufKvWertEinstellbaresVentilPlotModelFactory.SollBetriebspunktColor);
            }

            var actualEinstellWert = ventilBetriebsPunkt?.VentilEinstellung.TryGetEinstellungNumerisch();
            if (actualEinstellWert != null && actualEinstellWert.Value >= einstellWerte.Min() && actualEinstellWert.Value <= einstellWerte.Max())
            {
                AddAnnotation(actualEinstellWert.Value, options.ActualOperationPointOptions.Color);
            }

            var bottomAxis = factory.CreateXAxis(einstellWerte.Min(), einstellWerte.Max(), options, Resources.DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Einstellwert);

            // The target kv line goes into the model before the collected point markers, so the
            // markers come later in the annotation list.
            if (kvSoll != null)
            {
                var sollLine = new LineAnnotation
                {
                    Type = LineAnnotationType.Horizontal,
                    Y = Convert(kvSoll.Value),
                    Color = OxyColors.Green,
                    StrokeThickness = 2,
                    LineStyle = LineStyle.Solid,
                    Text = Resources.DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Kv_Soll,
                    TextColor = options.TextAnnotationColor,
                    TextHorizontalAlignment = HorizontalAlignment.Left,
                    TextVerticalAlignment = VerticalAlignment.Bottom,
                    TextLinePosition = .1,
                    FontSize = options.TextAnnotationFontSize
                };
                plotModel.Annotations.Add(sollLine);
            }

            foreach(var a in annotations)
            {
                plotModel.Annotations.Add(a);
            }

            plotModel.Axes.Add(bottomAxis);
            plotModel.Axes.Add(factory.CreateYAxis(Convert(minOfY), Convert(maxOfY), options, string.Format(Resources.DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Kv_Wert_in__0_, gKvWert.Unit)));
            plotModel.AddKennlinie(dataPoints.ToArray(), options, options.KennlinieColor, "");
            return plotModel;

            void AddAnnotation(double x, OxyColor color)
            {
                // The marker's Y is the kv at that setting, converted with the same globalizer as
                // the curve, so the marker sits on the curve.
                var point = new PointAnnotation { X = x };
                point.Y = Convert(drosselArmaturManuell.TryBerechneKvwert(x).Value);
                point.Shape = MarkerType.Circle;
                point.Size = options.ThermostatVentilEinstellungsPointOptions.CircleSize;
                point.Fill = color;
                annotations.Add(point);
            }

            double Convert(KvWert kvWert)
            {
                return gKvWert.GetDoubleValue(kvWert);
            }
        }
    }
}
