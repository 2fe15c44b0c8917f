/*
 * Builds an OxyPlot chart of a fitting's pressure loss against flow rate, with guide lines and an
 * optional operating point. Create makes a fresh instance and calls CreatePlotModelFactory. That
 * method fills in default velocities, derives the pressure-axis ceiling, picks the flow unit and
 * hands value converters to a PlotModelFactory. The flow range is fixed from the maximum velocity
 * and the pressure ceiling before the curve, axes and marker lines are added. The globalizer
 * properties are per-instance state that the converter lambdas read while the chart is built.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.TechnicalData;
using OxyPlot;
using System;
using System.Globalization;
using static Talrovel.Material.CharacteristicCurves.Factories.PlotModelFactory;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    class ArmaturCharacteristicCurve
    {
        /// <summary>
        /// Velocity at which the vertical velocity guide line is drawn when the caller passes none.
        /// </summary>
        private static StrömungsGeschwindigkeit DefaultAnzuzeigendeStrömungsGeschwindigkeit =
            StrömungsGeschwindigkeit.FromMeterProSec(2.5);

        /// <summary>
        /// Velocity that sets the default upper flow bound and the base of the pressure-axis
        /// ceiling.
        /// </summary>
        private static StrömungsGeschwindigkeit DefaultMaximaleStrömungsGeschwindigkeit =
            StrömungsGeschwindigkeit.FromMeterProSec(3);

        /// <summary>
        /// Set on each call to either the l/h or the l/s globalizer below; the converter lambdas
        /// and labels read it afterwards.
        /// </summary>
        public Globalizer<Volumenstrom> GVolumenstrom { get; private set; }

        public StrömungsgeschwindigkeitMsGlobalizer GStrömungsgeschwindigkeit { get; } =
            new StrömungsgeschwindigkeitMsGlobalizer();

        public VolumenstromLsGlobalizer GVolumenstromLsGlobalizer { get; } = new VolumenstromLsGlobalizer();

        public VolumenstromLhGlobalizer GVolumenstromLhGlobalizer { get; } = new VolumenstromLhGlobalizer();

        public DruckverlustHPaGlobalizer GDruckVerlust { get; } = new DruckverlustHPaGlobalizer();

        public static PlotModel Create(IArmatur armatur, CharacteristicCurveOptions options, bool? lowFlowRate,
            BetriebsPunkt? actualOperationPoint = null,
            CultureInfo cultureInfo = null,
            MeasurementSystem? measurementSystem = null,
            StrömungsGeschwindigkeit? maximaleStrömungsGeschwindigkeit = null,
            StrömungsGeschwindigkeit? anzuzeigendeStrömungsGeschwindigkeit = null,
            Volumenstrom? minimalerDurchfluss = null)
        {
            // A new instance per call keeps the globalizer state, including GVolumenstrom and any
            // measurement system set, from carrying over between charts.
            var factory = new ArmaturCharacteristicCurve();

            // Passes false, so this entry point never draws the horizontal line at the operating
            // point's pressure.
            var plotModelFactory = factory.CreatePlotModelFactory(armatur, options, lowFlowRate,
                options.StrömungsgeschwindigkeitLineOptions, actualOperationPoint, false,
                cultureInfo, measurementSystem, maximaleStrömungsGeschwindigkeit,
                anzuzeigendeStrömungsGeschwindigkeit, minimalerDurchfluss);

            return plotModelFactory.Model;
        }

        internal PlotModelFactory CreatePlotModelFactory(IArmatur armatur, CharacteristicCurveOptions options, bool? lowFlowRate,
            LineOptions strömungsgeschwindigkeitLineOptions, BetriebsPunkt? actualOperationPoint,
            bool showActualOperationsPointLine, CultureInfo cultureInfo,
            MeasurementSystem? measurementSystem, StrömungsGeschwindigkeit? maximaleStrömungsGeschwindigkeit,
            StrömungsGeschwindigkeit? anzuzeigendeStrömungsGeschwindigkeit, Volumenstrom? minimalerDurchfluss,
            Action<PlotModelFactory> onBeforeCreatingSeries = null)
        {
            maximaleStrömungsGeschwindigkeit ??= DefaultMaximaleStrömungsGeschwindigkeit;
            anzuzeigendeStrömungsGeschwindigkeit ??= DefaultAnzuzeigendeStrömungsGeschwindigkeit;

            var linearAxisFactory = new LinearAxisFactory();

            // The pressure loss at the flow that gives the maximum velocity in this nominal width
            // forms the base of the y-axis ceiling.
            var actDp = armatur.BerechneDruckverlust(
                CalcArmaturVolumenstrom(maximaleStrömungsGeschwindigkeit.Value, armatur.Nennweite));

            // If the operating point's pressure exceeds 80 % of that base, the ceiling becomes 125
            // % of the point's pressure instead: with base 100 and point 100, it becomes 125. With
            // a null point, the lifted comparison is false.
            if (actualOperationPoint?.DruckVerlust > actDp / 1.25)
            {
                actDp = actualOperationPoint.Value.DruckVerlust * 1.25;
            }

            // Adds 10 % headroom: base 100 with no point ends at 110, and the example above ends
            // at 137.5.
            actDp *= 1.1;

            // A null lowFlowRate counts as false and selects l/s.
            GVolumenstrom = lowFlowRate.GetValueOrDefault() ? GVolumenstromLhGlobalizer : GVolumenstromLsGlobalizer;
            if (measurementSystem != null)
            {
                GVolumenstrom.MeasurementSystem = measurementSystem;
                GDruckVerlust.MeasurementSystem = measurementSystem;
                GStrömungsgeschwindigkeit.MeasurementSystem = measurementSystem;
            }

            // The lambdas read GVolumenstrom when they are called, so they use the globalizer
            // chosen above.
            var plotModelFactory = new PlotModelFactory(options,
                ventilBetriebsPunkt: null,
                cultureInfo: cultureInfo, minimalerDifferenzDruck: linearAxisFactory.DpMin, maximalerDifferenzDruck: actDp,
                axisFactory: linearAxisFactory, volumenstromUnit: GVolumenstrom.Unit,
                volumenstromValueGetter: volumenstrom => GVolumenstrom.GetDoubleValue(volumenstrom),
                druckverlustValueGetter: druckVerlust => GDruckVerlust.GetDoubleValue(druckVerlust));

            plotModelFactory.ErmittlevMinvMaxAnhandStrömungsgeschwindigkeit(maximaleStrömungsGeschwindigkeit.Value,
                armatur.Nennweite, out var startVolumenstrom, out var endVolumenstrom);

            // Finds the flow at which the curve reaches the ceiling; the start value is discarded.
            plotModelFactory.ErmittlevMinvMax(actDp,
                v => armatur.BerechneDruckverlust(v), null,
                out var junk, out var endVolumenstromDp);

            // The x range ends at the larger of the two values, so both the velocity limit and the
            // point where the curve meets the top of the chart stay visible.
            if (endVolumenstromDp > endVolumenstrom)
            {
                endVolumenstrom = endVolumenstromDp;
            }

            plotModelFactory.SetvMinvMax(startVolumenstrom, endVolumenstrom);

            // Runs after the flow range is fixed but before any series exists, so callers can
            // adjust the factory first.
            onBeforeCreatingSeries?.Invoke(plotModelFactory);

            var series = plotModelFactory.CreateDataPointsLinear(v => armatur.BerechneDruckverlust(v));

            plotModelFactory.Model.AddKennlinie(series, options,
                options.EinstellWertLineColor);
            plotModelFactory.AddXAxis();
            plotModelFactory.AddYAxis(
                $"{Properties.Resources.ArmaturCharacteristicCurveFactory_AddYAxis_Druck} ({GDruckVerlust.Unit})");
            plotModelFactory.AddMaxDruckLinie(armatur.MaximalerDifferenzDruckGeräuschgrenze,
                armatur.MaximalerDifferenzDruck, options);
            // Draws a vertical guide at the flow that gives the display velocity in this nominal
            // width.
            plotModelFactory.AddStrömungsgeschwindigkeitsLinie(options,
                strömungsgeschwindigkeitLineOptions,
                CalcArmaturVolumenstrom(anzuzeigendeStrömungsGeschwindigkeit.Value, armatur.Nennweite),
                actDp, GVolumenstrom.GetDoubleValue, druck => GDruckVerlust.GetDoubleValue(druck),
                GStrömungsgeschwindigkeit, anzuzeigendeStrömungsGeschwindigkeit.Value);

            if (minimalerDurchfluss.HasValue)
            {
                plotModelFactory.AddSenkrechteLinie(options, options.MindestDurchflussLineOptions,
                    minimalerDurchfluss.Value,
                    actDp, GVolumenstrom.GetDoubleValue, druck => GDruckVerlust.GetDoubleValue(druck),
                    $"{Properties.Resources.ArmaturCharacteristicCurve_Create_Minimaler_Durchfluss}" +
                    $" = {GVolumenstrom.GetDisplayString(minimalerDurchfluss.Value)}");
            }

            if (actualOperationPoint != null)
            {
                // The curve's own pressure at the point's flow is drawn as a second,
                // bottom-aligned marker on the curve itself.
                var druck = armatur.BerechneDruckverlust(actualOperationPoint.Value.Volumenstrom);

                plotModelFactory.AddOperatingPoint(
                    new OperatingPoint(
                        new BetriebsPunkt(actualOperationPoint.Value.Volumenstrom, druck), ""),
                    options.DruckmindererOperationPointOptions,
                    options.Background,
                    VerticalAlignment.Bottom);

                if (showActualOperationsPointLine)
                {
                    plotModelFactory.AddDruckLine(actualOperationPoint.Value.DruckVerlust,
                        "", false, options.ActualOperationsPointLineOptions);
                }

                // Mean velocity is the flow in m³/s divided by the cross-section in m² of a circle
                // whose diameter is the nominal width in millimetres.
                var velocity = StrömungsGeschwindigkeit.FromMeterProSec(
                    actualOperationPoint.Value.Volumenstrom.InM3ProSec /
                    Durchmesser.FromMilliMeter(armatur.Nennweite).Querschnitt.InM2);

                // The tooltip joins flow, pressure and velocity with " | ", each in its
                // globalizer's unit.
                var tooltip = GVolumenstrom?.GetDisplayString(actualOperationPoint.Value.Volumenstrom) + " | " +
                              GDruckVerlust.GetDisplayString(actualOperationPoint.Value.DruckVerlust) + " | " +
                              GStrömungsgeschwindigkeit.GetDisplayString(velocity);
                plotModelFactory.AddOperatingPoint(
                    new OperatingPoint(actualOperationPoint.Value, tooltip),
                    options.ActualOperationPointOptions,
                    options.Background,
                    VerticalAlignment.Top);
            }

            // Returns the factory rather than the model so internal callers can keep working with
            // it; Create uses only its Model.
            return plotModelFactory;
        }
    }
}
