/*
 * Computes a peak flow from a summed flow using a linear simultaneity factor bounded by a minimum,
 * and renders those two parameters as a display string.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Calculations;
using Talrovel.Common.Domaintypes.Hydraulik;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class LineareNutzungsartOptionen : NutzungsartOptionen
    {
        public Verhältnis GleichzeitigkeitsFaktor { get; } 

        public Volumenstrom MinimumVolumenstrom { get; } 

        public LineareNutzungsartOptionen(string nutzungsartId, bool isStandardNutzungsart, string name, string description,
            Verhältnis gleichzeitigkeitsFaktor, Volumenstrom minimumVolumenstrom) : base(nutzungsartId, isStandardNutzungsart, name, description)
        {
            GleichzeitigkeitsFaktor = gleichzeitigkeitsFaktor;
            MinimumVolumenstrom = minimumVolumenstrom;
        }

        public override Volumenstrom BerechneSpitzenVolumenstrom(Volumenstrom summenVolumenstrom)
        {
            Volumenstrom spitzenVolumenstrom;

            // Below the minimum the sum passes through unchanged. With a minimum of 0.5 l/s and a
            // factor of 40 %, a sum of 0.3 l/s returns 0.3 l/s.
            if (summenVolumenstrom < MinimumVolumenstrom)
            {
                spitzenVolumenstrom = summenVolumenstrom;
            }
            else
            {
                spitzenVolumenstrom = summenVolumenstrom * GleichzeitigkeitsFaktor.InProzent / 100.0;
                // With the same values, a sum of 1.0 l/s gives 0.4 l/s, which is lifted to 0.5. A
                // sum of 2.0 l/s gives 0.8 l/s and stays.
                if (spitzenVolumenstrom < MinimumVolumenstrom)
                {
                    spitzenVolumenstrom = MinimumVolumenstrom;
                }
            }

            // Caps the result at the sum. For example, a 150 % factor on 1.0 l/s yields 1.5 but
            // returns 1.0.
            return DomainMath.Min(spitzenVolumenstrom, summenVolumenstrom);
        }


        public override string GetFormelString()
        {
            return

                $"GleichzeitigkeitsFaktor={GleichzeitigkeitsFaktor.InProzent:F0}%, Minimum={MinimumVolumenstrom.InLtrProSek:F2} l/s";
        }
    }
}
