/*
 * Reads a roof drain's backwater height for a given rainwater flow from the product's performance
 * curve, reversing the stored pairs so that flow becomes the lookup axis.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions
{
    public static class DachablaufProductExtensions
    {
        public static Länge? TryGetStauhöhe(this IDachablauf produkt, Volumenstrom? regenwasserabfluss)
        {
            // A missing, zero or negative flow yields no height.
            if (!regenwasserabfluss.HasValue || !(regenwasserabfluss.Value.InLtrProSek > 0.0))
            {
                return null;
            }

            var abfluss = regenwasserabfluss.Value;
            var datenreihe = new List<WertePaar<Volumenstrom, Länge>>();
            foreach (var item in produkt.AblaufLeistung.WertePaare)
            {
                // The stored pairs carry flow in Y and height in X, so the values are swapped to
                // make flow the argument.
                WertePaar<Volumenstrom, Länge> val = new WertePaar<Volumenstrom, Länge>(item.Y, item.X);
                datenreihe.Add(val);
            }

            // If the curve starts more than 0.01 l/s away from zero flow, a (0, 0) point is
            // prepended. First() throws on an empty curve.
            if (System.Math.Abs(datenreihe.First().X.InLtrProSek) > 0.01)
            {
                datenreihe.Insert(0, new WertePaar<Volumenstrom, Länge>(Volumenstrom.Zero, Länge.Zero));
            }

            var kennlinie = new DatenReihe<Volumenstrom, Länge>(datenreihe);
            // Flows above the largest tabulated flow are clamped, e.g. 5 l/s on a curve ending at
            // 3 l/s is read at 3 l/s.
            if (regenwasserabfluss.Value > kennlinie.XMax)
            {
                abfluss = kennlinie.XMax;
            }

            return kennlinie.ErzeugendeFunktion(abfluss);
        }
    }
}
