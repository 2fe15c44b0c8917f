/*
 * Usage type whose peak flow follows a straight-line relation, set by a simultaneity factor and a
 * minimum flow. It inherits identity, naming and the peak-flow calculation from Nutzungsart, and
 * adds only these two values, their display formula and a Clone that copies them.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    /// <summary>
    ///     Nutzungsart nach linearer Beziehung:
    ///     y = [0.; SP]
    ///     x = [0.; SP]
    ///     y = a * x + b
    ///     [Fachinformation Trinkwasser, Abwasser, Gas Berechnungsart des Spitzenvolumenstroms, Seite 27]
    /// </summary>
    [Serializable]
    public class LineareNutzungsart : Nutzungsart
    {
        public Verhältnis GleichzeitigkeitsFaktor { get; set; }

        public Volumenstrom MinimumVolumenstrom { get; set; }

        /// <summary>
        /// A factor of 50 % and a minimum of 0.25 l/s render as "GleichzeitigkeitsFaktor=50%,
        /// Minimum=0.25 l/s", with the decimal separator taken from the current culture.
        /// </summary>
        public override string FormelString
            => $"GleichzeitigkeitsFaktor={GleichzeitigkeitsFaktor.InProzent:F0}%, Minimum={MinimumVolumenstrom.InLtrProSek:F2} l/s";

        public override Nutzungsart Clone()
        {
            return new LineareNutzungsart
                   {
                       Description = Description,
                       IsStandardNutzungsart = IsStandardNutzungsart,
                       Name = Name,
                       NutzungsartId = NutzungsartId,
                       GleichzeitigkeitsFaktor = GleichzeitigkeitsFaktor,
                       MinimumVolumenstrom = MinimumVolumenstrom
                   };
        }
    }
}
