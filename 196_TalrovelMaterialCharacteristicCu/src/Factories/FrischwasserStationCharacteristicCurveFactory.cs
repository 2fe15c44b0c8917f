/*
 * Draws a fresh water station's pressure loss over flow rate from its characteristic curve, as an
 * OxyPlot model. Create builds an instance and calls CreatePlotModelFactory, which works out the
 * plotted flow and pressure range, picks the unit converters and samples the curve. It then adds
 * the axes and, if an operating point is given, two markers plus the flow velocity in the
 * station's nominal bore. BerechneVolumenstrom uses Brent's root finding to get the flow rate at
 * which the curve reaches a given pressure loss.
 */
using System;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Algorithms;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt44;
using OxyPlot;

using System.Globalization;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    class FrischwasserStationCharacteristicCurveFactory
    {
        /// <summary>
        /// A new instance is needed on every call because the unit converters are instance
        /// properties, and CreatePlotModelFactory sets GVolumenstrom on them.
        /// </summary>
        public static PlotModel Create(IFrischwasserStation frischwasserStation,
            CharacteristicCurveOptions options,
            bool? lowFlowRate,
            INennweitenUnabhängigerKennlinienDruckverlust druckverlustKennlinie,
            BetriebsPunkt? actualOperationPoint = null,
            CultureInfo cultureInfo = null,
            MeasurementSystem? measurementSystem = null)
        {
            var factory = new FrischwasserStationCharacteristicCurveFactory();
            var plotModelFactory = factory.CreatePlotModelFactory(frischwasserStation,
                options,
                lowFlowRate,
                options.StrömungsgeschwindigkeitLineOptions,
                actualOperationPoint,
                false,
                cultureInfo,
                measurementSystem,
                druckverlustKennlinie);
            return plotModelFactory.Model;
        }

        internal PlotModelFactory CreatePlotModelFactory(IFrischwasserStation frischwasserStation,
            CharacteristicCurveOptions options,
            bool? lowFlowRate,
            LineOptions strömungsgeschwindigkeitLineOptions,
            BetriebsPunkt? actualOperationPoint,
            bool showActualOperationsPointLine,
            CultureInfo cultureInfo,
            MeasurementSystem? measurementSystem,
            INennweitenUnabhängigerDruckverlust druckverlust,
            Action<PlotModelFactory> onBeforeCreatingSeries = null)
        {
            var xAxis = new LinearAxisFactory();
            // The pressure loss object must really be a KennlinienDruckverlustBerechnungsService.
            // Any other implementation makes this cast throw InvalidCastException.
            var datenReihe = ((KennlinienDruckverlustBerechnungsService) druckverlust).Kennlinie;

            Volumenstrom vMax;
            DruckVerlust dpMax;
            // The range is twice the operating flow, capped at the curve's XMax. For example, Q =
            // 1.5 m³/h with XMax = 2 m³/h gives vMax = 2 m³/h, and dpMax is the curve value there.
            if (actualOperationPoint.HasValue)
            {
                var q = actualOperationPoint.Value.Volumenstrom*2;
                vMax = q > datenReihe.XMax ? datenReihe.XMax : q;
                dpMax = datenReihe.ErzeugendeFunktion(vMax);
            }
            else
            {
                // Only an explicit false selects 500 hPa; null and true both select 1000 hPa. vMax
                // is then 10 % beyond the flow rate at which the curve reaches that loss.
                if (lowFlowRate is false)
                {
                    dpMax = DruckVerlust.FromHPa(500);
                    vMax = BerechneVolumenstrom(v => datenReihe.ErzeugendeFunktion(v), Volumenstrom.Zero, datenReihe.XMax, dpMax) * 1.1;
                }
                else
                {
                    dpMax = DruckVerlust.FromHPa(1000);
                    vMax = BerechneVolumenstrom(v => datenReihe.ErzeugendeFunktion(v), Volumenstrom.Zero, datenReihe.XMax, dpMax) * 1.1;
                }
            }

            // false and null both select l/min, and only true selects m³/h. This means null
            // combines l/min with the 1000 hPa range.
            GVolumenstrom = lowFlowRate != true ? GVolumenstromLMinGlobalizer : GVolumenstromM3HGlobalizer;
            if (measurementSystem.HasValue)
            {
                GVolumenstrom.MeasurementSystem = measurementSystem;
                GDruckVerlust.MeasurementSystem = measurementSystem;
                GStrömungsgeschwindigkeit.MeasurementSystem = measurementSystem;
            }

            var curveFactory = new PlotModelFactory(options,
                ventilBetriebsPunkt: null,
                cultureInfo: cultureInfo,
                xAxis.DpMin,
                maximalerDifferenzDruck: dpMax,
                xAxis,
                volumenstromUnit: GVolumenstrom.Unit,
                volumenstromValueGetter: volumenstrom => GVolumenstrom.GetDoubleValue(volumenstrom),
                druckverlustValueGetter: druckVerlust => GDruckVerlust.GetDoubleValue(druckVerlust));

            curveFactory.SetvMinvMax(Volumenstrom.Zero, vMax);
            // The callback runs after the flow range is set and before the curve series is added,
            // so anything it adds to the model comes before the curve.
            onBeforeCreatingSeries?.Invoke(curveFactory);

            var dataPoints = curveFactory.CreateDataPointsLinear(v => datenReihe.ErzeugendeFunktion(v));


            curveFactory.Model.AddKennlinie(dataPoints, options, options.EinstellWertLineColor);
            curveFactory.AddXAxis();
            curveFactory.AddYAxis($"{Resources.ArmaturCharacteristicCurveFactory_AddYAxis_Druck} ({GDruckVerlust.Unit})");


            // The first marker sits on the curve at the operating flow rate. The second, labelled
            // marker sits at the given operating pressure loss, so any gap between the two stays
            // visible.
            if (actualOperationPoint.HasValue)
            {
                // Betriebspunkt
                var actualOperatingDruckverlust = datenReihe.ErzeugendeFunktion(actualOperationPoint.Value.Volumenstrom);

                curveFactory.AddOperatingPoint(
                    new OperatingPoint(new BetriebsPunkt(actualOperationPoint.Value.Volumenstrom, actualOperatingDruckverlust), ""),
                    options.DruckmindererOperationPointOptions, 
                    options.Background,
                    VerticalAlignment.Bottom);

                // Betriebspunktlinie

                if (showActualOperationsPointLine)
                {
                    curveFactory.AddDruckLine(actualOperationPoint.Value.DruckVerlust, "", false, options.ActualOperationsPointLineOptions);
                }

                // Strömungsgeschwindigkeit
                var strömungsgeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec((actualOperationPoint.Value.Volumenstrom.InM3ProSec / Durchmesser.FromMilliMeter(frischwasserStation.Nennweite).Querschnitt.InM2));

                var annotation2 = $"{GVolumenstrom?.GetDisplayString(actualOperationPoint.Value.Volumenstrom)} | {GDruckVerlust.GetDisplayString(actualOperationPoint.Value.DruckVerlust)} | {GStrömungsgeschwindigkeit.GetDisplayString(strömungsgeschwindigkeit)}";
                curveFactory.AddOperatingPoint(new OperatingPoint(actualOperationPoint.Value, annotation2), 
                    options.ActualOperationPointOptions, 
                    options.Background, 
                    VerticalAlignment.Top);
            }

            return curveFactory;
        }

        /// <summary>
        /// Finds the flow rate at which getDruckVerlust reaches dpMax. It does this by searching,
        /// in m³/h, for the root of dpMax minus the loss between the two bounds. Brent's method
        /// needs the difference to change sign over that interval.
        /// </summary>
        public Volumenstrom BerechneVolumenstrom(Func<Volumenstrom, DruckVerlust> getDruckVerlust, Volumenstrom minimalerVolumenstrom, Volumenstrom maximalerVolumenstrom, DruckVerlust dpMax)
        {
            const double tol = 1e-6;

            var x1 = RootFindingAlgorithm.Brent(x => dpMax.InHPa - getDruckVerlust(Volumenstrom.FromM3ProH(x)).InHPa, minimalerVolumenstrom.InM3ProH, maximalerVolumenstrom.InM3ProH, tol);

            Volumenstrom volumenstrom = Volumenstrom.FromM3ProH(x1);

            return volumenstrom;
        }


        public StrömungsgeschwindigkeitMsGlobalizer GStrömungsgeschwindigkeit { get; } = new StrömungsgeschwindigkeitMsGlobalizer();

        /// <summary>
        /// Stays null until CreatePlotModelFactory assigns either the l/min or the m³/h converter.
        /// </summary>
        public Globalizer<Volumenstrom> GVolumenstrom { get; private set; }

        public VolumenstromLminGlobalizer GVolumenstromLMinGlobalizer { get;  } = new VolumenstromLminGlobalizer();

        public VolumenstromM3HGlobalizer GVolumenstromM3HGlobalizer { get; } = new VolumenstromM3HGlobalizer();

        public DruckverlustHPaGlobalizer GDruckVerlust { get; } = new DruckverlustHPaGlobalizer();

    }
}
