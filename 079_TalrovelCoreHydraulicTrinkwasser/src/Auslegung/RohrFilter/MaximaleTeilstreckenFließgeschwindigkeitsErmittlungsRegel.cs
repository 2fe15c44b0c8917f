/*
 * Derives a section's velocity limit and its reason in a fixed order. Hydrant flows in a
 * non-wastewater section force the MaximaleLwüVersorgerGeschwindigkeit limit and end the method.
 * Otherwise the limit comes from the options for the section type and medium, and it is capped at
 * the continuous-consumer maximum when continuous consumers draw flow. The method is virtual, so
 * the rule the filter uses can be replaced.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter
{
    /// <summary>
    /// Determine maximum Velocity 
    /// </summary>
    internal class MaximaleTeilstreckenFließgeschwindigkeitsErmittlungsRegel
    {
        /// <summary>
        /// Ermittle die maximale Fließgeschwindigkeit für die übergebene Teilstrecke
        /// </summary>
        public virtual StrömungsGeschwindigkeit ErmittleMaximaleFließgeschwindigkeit(Teilstrecke teilstrecke, Medium? fließwegMedium, TrinkwasserDimensionierungsOptionen optionen, out FließgeschwindigkeitenDimensionierungsGrund fließgeschwindigkeitenDimensionierungsGrund)
        {
            // Stays zero when the design case has no volume flow details, which skips the cap
            // below.
            Volumenstrom dauerverbraucherVs = Volumenstrom.Zero;
            if (teilstrecke.AuslegungsFall.TryGetErgebnis<ITeilstreckenVolumenstromDetails>(out var teilstreckenErgebnis))
            {
                dauerverbraucherVs = teilstreckenErgebnis.VolumenstromAllerDauerVerbraucher;
                // Types F and SHydr are summed, and any positive sum returns at once, ahead of the
                // options and the continuous-consumer cap.
                if (teilstrecke.Medium != Medium.Abwasser && (teilstreckenErgebnis.HydrantenVolumenstromTypF + teilstreckenErgebnis.HydrantenVolumenstromTypSHydr) > Volumenstrom.Zero)
                {
                    fließgeschwindigkeitenDimensionierungsGrund = FließgeschwindigkeitenDimensionierungsGrund.WegenAngeschlossenerLwü;
                    return TeilstreckenTypDimensionierungOptionen.MaximaleLwüVersorgerGeschwindigkeit;
                }
            } 
            // Without a flow-path medium, the section's own type is used and must be set; with
            // one, the circulation type and that medium are used.
            StrömungsGeschwindigkeit res = optionen.GetTeilstreckenOptionen(fließwegMedium == null ? teilstrecke.Merkmale.TeilstreckenTyp.Value : TeilstreckenTyp.Trinkwasser.NachVornWassererwärmerWarmwasserzirkulationssystem, fließwegMedium ?? teilstrecke.Medium).GetMaxFließgeschwindigkeit(optionen.NennweitenBerechnungsOptionen, teilstrecke.Medium, out fließgeschwindigkeitenDimensionierungsGrund);
            // Only lowers the limit: a continuous-consumer flow above zero replaces a higher
            // option value and its reason, while a lower option value stays.
            if (dauerverbraucherVs.InLtrProSek > 0 && res > TeilstreckenTypDimensionierungOptionen.MaximaleDauerVerbraucherStrömungsGeschwindigkeit)
            {
                res = TeilstreckenTypDimensionierungOptionen.MaximaleDauerVerbraucherStrömungsGeschwindigkeit;
                fließgeschwindigkeitenDimensionierungsGrund = FließgeschwindigkeitenDimensionierungsGrund.Dauerverbraucher;
            }

            return res;
        }
    }
}
