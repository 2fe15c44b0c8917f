/*
 * Plots pressure loss against flow for an IRingleitungsArmatur, with an optional labelled
 * operating point. The y-limit is at least 80 hPa and grows to 110% of the operating point's
 * pressure loss. The factory derives the flow range from that limit and the fitting's loss
 * function. An IArmatur that does not implement IRingleitungsArmatur yields a plot with no curve
 * and no axes. The operating point is carried through a thread-static field that each call sets
 * first.
 */
#region Using Directives

using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using OxyPlot;
using System.Globalization;

#endregion

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    internal class RingleitungsArmaturCharacteristicCurve
    {
        #region Fields

        /// <summary>
        /// This static field holds a separate value per thread, so simultaneous calls from several
        /// threads do not overwrite each other's operating point.
        /// </summary>
        [System.ThreadStatic]
        private static BetriebsPunkt? _betriebsPunkt;

        #endregion

        #region Public Methods and Operators

        public static PlotModel Create(
            IArmatur armatur,
            CharacteristicCurveOptions options,
            BetriebsPunkt? betriebsPunkt,
            VentilBetriebsPunkt ventilBetriebsPunkt,
            CultureInfo cultureInfo = null, 
            MeasurementSystem? measurementSystem = null,
            bool? inLtrProH = null)
        {
            // Each call overwrites the field for this thread, so the reads below see this call's
            // argument.
            _betriebsPunkt = betriebsPunkt;

            var gDruckVerlust = new DruckverlustHPaGlobalizer();

            Globalizer<Volumenstrom> gVolumenstrom;
            // Only true selects the first globalizer; false and null both select the second.
            if (inLtrProH == true)
            {
                gVolumenstrom = new VolumenstromLhGlobalizer();
            }
            else
            {
                gVolumenstrom = new VolumenstromLsGlobalizer();
            }

            if (measurementSystem.HasValue)
            {
                gVolumenstrom.MeasurementSystem = measurementSystem;
                gDruckVerlust.MeasurementSystem = measurementSystem;
            }

            var linearAxisFactory = new LinearAxisFactory();

            // The y-limit is 80 hPa at least. An operating point at 100 hPa raises it to 110 hPa,
            // while one at 50 hPa gives 55 hPa and leaves it at 80.
            var maximalerDruckverlust = DruckVerlust.FromHPa(80);

            if (_betriebsPunkt != null)
            {
                if (_betriebsPunkt.Value.DruckVerlust * 1.1 > maximalerDruckverlust)
                {
                    maximalerDruckverlust = _betriebsPunkt.Value.DruckVerlust * 1.1;
                }
            }

            // Unlike the pump and Kv curves, the valve operating point is passed to the factory
            // here.
            var plotModelFactory = new PlotModelFactory(
                options,
                ventilBetriebsPunkt,
                cultureInfo,
                linearAxisFactory.DpMin, 
                maximalerDruckverlust,
                linearAxisFactory,
                gVolumenstrom.Unit,
                volumenstrom => gVolumenstrom.GetDoubleValue(volumenstrom),
                druckVerlust => gDruckVerlust.GetDoubleValue(druckVerlust));

            if (armatur is IRingleitungsArmatur ringleitungsArmatur)
            {
                // The flow range comes from the pressure-loss limit together with the fitting's
                // own loss function.
                plotModelFactory.ErmittlevMinvMax(maximalerDruckverlust, volumenstrom => ringleitungsArmatur.BerechneDruckverlust(volumenstrom), null, out var vMin, out var vMax);
                plotModelFactory.SetvMinvMax(vMin, vMax);

                var points = plotModelFactory.CreateDataPointsLinear(delegate(Volumenstrom volumenstrom)
                                                                         {
                                                                             var kszWert = ringleitungsArmatur.BerechneDruckverlust(volumenstrom);
                                                                             return kszWert;
                                                                         });

                plotModelFactory.Model.AddKennlinie(points, options, options.KennlinieColor);

                plotModelFactory.AddXAxis();

                // The label is looked up in cultureInfo when one is given, otherwise in
                // Resources.Culture, which this method does not set.
                plotModelFactory.AddYAxis(Resources.ResourceManager.GetString(nameof(Resources.ArmaturCharacteristicCurveFactory_AddYAxis_Druck), cultureInfo ?? Resources.Culture) + $" ({gDruckVerlust.Unit})");

                if (_betriebsPunkt.HasValue)
                {
                    // The pressure part of the label uses the globalizer's default precision.
                    var text = gVolumenstrom.GetDisplayString(_betriebsPunkt.Value.Volumenstrom) + " | " + gDruckVerlust.GetDisplayString(_betriebsPunkt.Value.DruckVerlust);

                    var operatingPoint = new OperatingPoint(_betriebsPunkt.Value, text);

                    plotModelFactory.AddOperatingPoint(operatingPoint, options.ActualOperationPointOptions, options.Background);
                }
            }
            return plotModelFactory.Model;
        }

        #endregion
    }
}
