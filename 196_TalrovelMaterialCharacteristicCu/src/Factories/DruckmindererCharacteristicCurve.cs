/*
 * Builds the pressure-reducer chart through the generic fitting chart factory and passes a
 * callback that receives that factory. When an actual operating point is given, the callback
 * shades the area between the point's pressure loss and the device's loss curve, from the lowest
 * flow up to where the curve first reaches that loss.
 */
using System.Globalization;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using OxyPlot;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    internal class DruckmindererCharacteristicCurve
    {
        public static PlotModel Create(IDruckminderer armatur, CharacteristicCurveOptions options,
            BetriebsPunkt? actualOperationPoint = null,
            CultureInfo cultureInfo = null,
            MeasurementSystem? measurementSystem = default,
            StrömungsGeschwindigkeit? maximaleStrömungsGeschwindigkeit = default,
            StrömungsGeschwindigkeit? anzuzeigendeStrömungsGeschwindigkeit = default,
            Volumenstrom? minimalerDurchfluss = default)
        {
            var factory = new ArmaturCharacteristicCurve();
            var plotFactory =
                factory.CreatePlotModelFactory(armatur, options, false, options.DruckmindererStrömungsgeschwindigkeitLineOptions,
                    actualOperationPoint, true, cultureInfo, measurementSystem, maximaleStrömungsGeschwindigkeit, anzuzeigendeStrömungsGeschwindigkeit, minimalerDurchfluss, factory1 =>
                    {
                        // Without an operating point nothing is shaded.
                        if (actualOperationPoint != null)
                        {
                            // Flow is scanned in hundred equal steps from VMin, e.g. VMin 0 and
                            // VMax 2 give steps of 0.02; if VMax is not above VMin the loop body
                            // never runs.
                            for (var i=factory1.VMin; i < factory1.VMax; i+= (factory1.VMax- factory1.VMin) / 100)
                            {
                                var verlust = armatur.BerechneDruckverlust(i, null);
                                // The first flow whose loss reaches the operating loss ends the
                                // area, and break makes sure at most one area is added; if the
                                // loss is never reached below VMax, nothing is shaded.
                                if (verlust >= actualOperationPoint.Value.DruckVerlust)
                                {
                                    // Both bounds are sampled over the same flow span: the target
                                    // as a constant line and the actual value from the device's
                                    // loss curve.
                                    var soll = factory1.CreateDataPointsLinear(v => actualOperationPoint.Value.DruckVerlust, factory1.VMin, i);
                                    var actual = factory1.CreateDataPointsLinear(v => armatur.BerechneDruckverlust(v, null), factory1.VMin, i);
                                    factory1.AddArea(soll, actual, options.DruckmindererAreaFillColor);
                                    break;
                                }
                            }
                        }
                    });
            return plotFactory.Model;
        }
    }
}
