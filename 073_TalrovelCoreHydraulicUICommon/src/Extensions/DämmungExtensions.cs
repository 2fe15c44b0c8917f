/*
 * Builds the readable label for a pipe insulation from its product series name, optionally
 * prefixed by the layer thickness percentage. Only insulation calculated from a material gets this
 * label. Any other kind, or any exception during the lookup, falls back to the insulation's own
 * string form.
 */
#nullable enable

using System;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Common.Extensions
{
    public static class DämmungExtensions
    {
        public static string GetDämmungsBeschreibung(this Dämmung dämmung, IProduktfolgeProvider produktfolgeProvider, TeilstreckenTyp teilstreckenTyp, bool includePercentage = true)
        {
            if (dämmung.DämmstoffBerechnungsArt == DämmstoffBerechnungsArt.Dämmstoff)
            {
                try
                {
                    // A series that cannot be resolved shows as "???" instead of failing.
                    var produktFolgeName = dämmung.TryGetProduktfolge(produktfolgeProvider, teilstreckenTyp)?.Name ?? "???";

                    if (includePercentage && dämmung.DämmschichtDickeInProzent != null)
                    {
                        // The percentage is printed without decimals, so 25.4 with series N gives
                        // "25% - N".
                        return $"{dämmung.DämmschichtDickeInProzent.Value:f0}% - {produktFolgeName}";
                    }

                    return produktFolgeName;
                }
                catch (Exception)
                {
                    return $"{dämmung}";
                }
            }
            else
            {
                return $"{dämmung}";
            }
        }
    }
}
