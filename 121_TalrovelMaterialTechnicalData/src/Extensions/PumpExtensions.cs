/*
 * Derives pump curves from catalogue data. TryCreateBottomCurve runs only for pumps with a
 * constant differential pressure mode. It anchors a pipe network curve at the last
 * non-extrapolated point of a pump level and samples that curve across the valid flow range.
 * GetKorrigiertenDruckVerlust clamps every sample into the pump's MaxP/MinP band, so the bottom
 * curve never leaves the pump's pressure limits.
 */
namespace Talrovel.Material.TechnicalData.Extensions
{
    using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Physics.Hydraulics;
    using Talrovel.Common.Physics.Kennlinien;

    using Pumpen;

    /// <summary>
    ///     A class to giving extension methods for pumps.
    /// </summary>
    public static class PumpExtensions
    {
        /// <summary>
        ///     Builds the pump bottom line using two points. One is from the pump data WemPumpe and the other from a simple
        ///     calculation to identify the end
        ///     point of the characteristic line in the diagram.
        /// </summary>
        /// <param name="pump">
        ///     The pump.
        /// </param>
        /// <param name="level">
        ///     The pump level.
        /// </param>
        /// <returns>
        ///     A dataset of points where x is volumenflow in m<sup>3</sup>/h and y is differential pressure in Pa.
        /// </returns>
        public static DatenReihe<Volumenstrom, DruckVerlust> TryCreateBottomCurve(
            this IPumpBase pump,
            IPumpLevel level)
        {
            // Pumps offering neither DeltaPConstant nor Both get no bottom curve, and the caller
            // receives null.
            var hasModus = pump.AvailablePumpOperatingModes == AvailablePumpOperatingModes.Both
                           || pump.AvailablePumpOperatingModes
                           == AvailablePumpOperatingModes.DeltaPConstant;

            if (!hasModus)
            {
                return null;
            }

            // First and Last throw if the level has no non-extrapolated point, so extrapolated
            // data never anchors the curve.
            var firstValidPoint = level.DataPoints.First(p => !p.Extrapoliert);
            var lastValidPoint = level.DataPoints.Last(p => !p.Extrapoliert);
            // The point's flow is read in litres per hour and its head in hectopascal, as the
            // factory method names state.
            var val = Volumenstrom.FromLtrProH(lastValidPoint.Volumenstrom);
            var dpPaVal = DruckVerlust.FromHPa(lastValidPoint.Förderhöhe);

            var rhrNetzKennlinie = new RohrNetzKennlinie(new BetriebsPunkt(val, dpPaVal));
            var sectionPoints = new List<WertePaar<Volumenstrom, DruckVerlust>>();

            // Takes 50 equal steps of the last valid flow, and the 0.1 % allowance keeps the end
            // point despite rounding in the running sum. With flows from 0 to 1000 l/h, the step
            // is 20 and the curve has 51 points, from 0 to 1000.
            for (var volumenstrom = firstValidPoint.Volumenstrom;
                 volumenstrom <= lastValidPoint.Volumenstrom * 1.001;
                 volumenstrom += lastValidPoint.Volumenstrom / 50)
            {
                // Each network pressure is clamped to the pump limits before it is stored.
                var halbierteDp =
                    pump.GetKorrigiertenDruckVerlust(
                        rhrNetzKennlinie.GetDruckVerlust(Volumenstrom.FromLtrProH(volumenstrom)));
                sectionPoints.Add(
                    new WertePaar<Volumenstrom, DruckVerlust>(
                        Volumenstrom.FromLtrProH(volumenstrom),
                        halbierteDp));
            }

            return new DatenReihe<Volumenstrom, DruckVerlust>(sectionPoints);
        }

        /// <summary>
        /// Gets the given pressure difference corrected by given pump limtits.
        /// </summary>
        /// <param name="pump">
        /// The pump.
        /// </param>
        /// <param name="dp">
        /// The dp.
        /// </param>
        /// <returns>
        /// The corrected pressure difference which is limited by pump limit.
        /// </returns>
        public static DruckVerlust GetKorrigiertenDruckVerlust(
            this IPumpBase pump,
            DruckVerlust dp)
        {
            // A limit of 0 means there is no limit on that side; non-zero values are hectopascal.
            // With MaxP 400 and MinP 100, a pressure of 500 hPa returns 400 hPa and 50 hPa returns
            // 100 hPa.
            var oberesDplimit = pump.MaxP == 0 ? null : new DruckVerlust?(DruckVerlust.FromHPa(pump.MaxP));
            var unteresDpLimit = pump.MinP == 0 ? null : new DruckVerlust?(DruckVerlust.FromHPa(pump.MinP));

            if (oberesDplimit.HasValue && dp > oberesDplimit)
            {
                dp = oberesDplimit.Value;
            }

            // The lower limit is applied last, so if MinP exceeds MaxP, the result is MinP.
            if (unteresDpLimit.HasValue && dp < unteresDpLimit)
            {
                dp = unteresDpLimit.Value;
            }

            return dp;
        }
    }
}
