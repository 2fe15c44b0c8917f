/*
 * Builds display text for an insulation. For catalog-based insulation it uses the product sequence
 * name, or "???" when none is found, prefixed with the layer thickness percentage when requested
 * and set. In every other case, and whenever the lookup throws, it falls back to the insulation's
 * own ToString.
 */
using System;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktfolgen.Contracts;


using System.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Extensions
{
    public static class DämmungExtensions
    {
        public static string GetDämmungsBeschreibung(this Dämmung dämmung, IProduktfolgeProvider produktfolgeProvider, TeilstreckenTyp teilstreckenTyp, bool includePercentage = true)
        {
            if (dämmung.DämmstoffBerechnungsArt == DämmstoffBerechnungsArt.NachKatalog)
            {
                try
                {
                    var produktfolge = dämmung.TryGetProduktfolge(produktfolgeProvider, teilstreckenTyp)?.Name ?? "???";
                    if (includePercentage)
                    {
                        if (dämmung.DämmschichtDickeInProzent != null)
                        {
                            // F0 prints no decimals, so a thickness of 100 with sequence X gives
                            // "100% - X".
                            return string.Format(CultureInfo.CurrentCulture, "{0:F0}% - {1}", dämmung.DämmschichtDickeInProzent.Value, produktfolge);
                        }
                    }
                    return produktfolge;
                }
                catch (Exception)
                {
                    // Any exception during lookup or formatting is swallowed so that the
                    // description is always available.
                    return dämmung.ToString();
                }
            }
            return dämmung.ToString();
        }
    }
}
