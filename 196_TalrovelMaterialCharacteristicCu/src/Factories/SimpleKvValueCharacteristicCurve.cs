/*
 * Plots the pressure-loss curve of a single Kv value over flow. The y-axis is fixed to a 1500 hPa
 * ceiling. The x-axis ends 10% beyond the flow at which the Kv curve reaches that ceiling.
 */
#region Using Directives

using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Properties;
using OxyPlot;
using System.Globalization;

#endregion

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    public class SimpleKvValueCharacteristicCurve
    {
        #region Static Fields

        /// <summary>
        /// This value sets the y-axis maximum and, by inversion, the x-axis range.
        /// </summary>
        private static readonly DruckVerlust MaximalerDruckverlust = DruckVerlust.FromHPa(1500);

        #endregion

        #region Public Methods and Operators

        public static PlotModel Create(KvWert kvWert, CharacteristicCurveOptions options, CultureInfo cultureInfo = null, MeasurementSystem? measurementSystem = null)
        {
            if (cultureInfo == null)
            {
                cultureInfo = CultureInfo.CurrentCulture;
            }

            // Resources.Culture is static, so this setting persists after the call and affects the
            // y-axis label and later lookups.
            Resources.Culture = cultureInfo;

            var gDruckVerlust = new DruckverlustHPaGlobalizer();
            var gVolumenstrom = new VolumenstromM3HGlobalizer();

            if (measurementSystem.HasValue)
            {
                gVolumenstrom.MeasurementSystem = measurementSystem;
                gDruckVerlust.MeasurementSystem = measurementSystem;
            }

            var linearAxisFactory = new LinearAxisFactory();

            var plotModelFactory = new PlotModelFactory(
                options,
                null,
                cultureInfo,
                linearAxisFactory.DpMin,
                MaximalerDruckverlust,
                linearAxisFactory,
                gVolumenstrom.Unit,
                volumenstrom => gVolumenstrom.GetDoubleValue(volumenstrom),
                druckVerlust => gDruckVerlust.GetDoubleValue(druckVerlust));

            // The loss function is inverted at 1500 hPa to find the flow that reaches the ceiling.
            // That flow is scaled by 1.1, so the axis runs on past the point where the curve
            // reaches the y maximum.
            var vMax = HydraulicCalculator.BerechneVolumenstrom(MaximalerDruckverlust, v => HydraulicCalculator.BerechneDruckverlust(kvWert, v)) * 1.1;

            plotModelFactory.SetvMinvMax(Volumenstrom.Zero, vMax);

            var points = plotModelFactory.CreateDataPointsLinear(v => HydraulicCalculator.BerechneDruckverlust(kvWert, v));

            // The single curve uses the setpoint line colour.
            plotModelFactory.Model.AddKennlinie(points, options, options.EinstellWertLineColor);

            plotModelFactory.AddXAxis();

            plotModelFactory.AddYAxis(Resources.ArmaturCharacteristicCurveFactory_AddYAxis_Druck + $" ({gDruckVerlust.Unit})");

            return plotModelFactory.Model;
        }

        #endregion
    }
}
