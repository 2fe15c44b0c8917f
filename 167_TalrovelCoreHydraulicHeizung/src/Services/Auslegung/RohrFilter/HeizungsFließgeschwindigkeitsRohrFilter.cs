/*
 * Narrows the candidate pipes of a heating section to those whose mean flow velocity stays within
 * the maximum configured for the section's network part, and records the reason on the section.
 * The public filter method first stores that maximum in the section's heating result, then the
 * private helper computes each pipe's mean velocity and compares it with the stored value. An
 * empty candidate list returns before any maximum is stored. When no pipe passes, the method
 * throws a RohrFilterException at error level instead of returning an empty array; when only some
 * pass, it adds a reason or a hint.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter
{
    internal class HeizungsFließgeschwindigkeitsRohrFilter : IHeizungsTeilstreckenRohrFilter
    {
        public string Id => "MaxHeizungsFließgeschwindigkeit";

        /// <summary>
        /// VerfügbareHeizungsTeilstreckenRohreErmittlungsRegel sorts this filter among the others
        /// by this value, in ascending order.
        /// </summary>
        public int Priority => 10;

        public IRohr[] FiltereZulässigeHeizungsRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, IHeizungsRohrFilterArgs args)
        {
            var heizungsErgebnis = teilstrecke.AuslegungsFall.GetHeizungsDaten();

            // Clearing the stored maximum first means an empty candidate list leaves null in the
            // result rather than a maximum from an earlier call.
            heizungsErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter = null;
            if (!verfügbareRohre.Any())
            {
                return verfügbareRohre;
            }

            // This must be set before the helper runs, because the helper compares each velocity
            // with this stored value rather than with a parameter.
            heizungsErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter = GetMaxFließgeschwindigkeit(teilstrecke, args.DimensioningOptions);
            var zugelasseneRohre = FiltereRohreNachFließgeschwindigkeit(verfügbareRohre, teilstrecke, fluid, out var mittlereFließgeschwindigkeitVonGrößtemRohr).ToArray();

            if (!zugelasseneRohre.Any())
            {
                // The last candidate is reported as the largest pipe, and the velocity taken from
                // the helper belongs to this same last pipe.
                var größtesRohr = verfügbareRohre.Last();

                // With a fixed nominal size the message names that size; otherwise a
                // reduction-to-one-pipe reason is added first and the message names the last
                // pipe's nominal size.
                if (teilstrecke.Merkmale.FestgelegteNennweite.HasValue)
                {
                    var ditaText = DitaTextFactory.MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(heizungsErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs(),
                        teilstrecke.Merkmale.FestgelegteNennweite.ToString(), mittlereFließgeschwindigkeitVonGrößtemRohr.GetGlobalDisplayStringInMs(),
                        heizungsErgebnis.Volumenstrom.Value.GetGlobalDisplayStringInLs()); 
                    throw new RohrFilterException(teilstrecke, größtesRohr, ditaText) { MessageLevel = MessageLevel.Error };
                }
                else
                {
                    teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(DimensionierungsGrundlagen.Heizung.GetGrundMaxFließgÜberschritten(heizungsErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs()));

                    var ditaText = DitaTextFactory.FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(heizungsErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs(),
                        größtesRohr.Nennweite.ToString(), mittlereFließgeschwindigkeitVonGrößtemRohr.GetGlobalDisplayStringInMs(), heizungsErgebnis.Volumenstrom.Value.GetGlobalDisplayStringInLs());
                    throw new RohrFilterException(teilstrecke, größtesRohr, ditaText) { MessageLevel = MessageLevel.Error };
                }
            }

            // Example: candidates with mean velocities of 1.4, 0.9 and 0.6 m/s against a maximum
            // of 1.0 m/s leave two pipes, so a hint naming the first passing pipe is added. If
            // only the 0.6 m/s pipe passed, a reduction-to-one-pipe reason would be added instead.
            // When all pipes pass, nothing is recorded.
            if (zugelasseneRohre.Length < verfügbareRohre.Length)
            {
                var zugelassenesDurchschnittsRohr = zugelasseneRohre.First();
                if (zugelasseneRohre.Length == 1)
                {
                    teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(DimensionierungsGrundlagen.Heizung.GetGrundMaxFließgExklusiv(heizungsErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs()));
                }
                else
                {
                    teilstrecke.AuslegungsGründe.AddHinweis(DimensionierungsGrundlagen.Heizung.GetGrundMaxFließg(zugelassenesDurchschnittsRohr.Nennweite.ToString(), heizungsErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs()));
                }
            }

            // This array holds the pipes that pass the velocity limit.
            return zugelasseneRohre;
        }

        /// <summary>
        /// Reads the maximum from the settings for the heating network part stored on the section's
        /// design case.
        /// </summary>
        private static StrömungsGeschwindigkeit GetMaxFließgeschwindigkeit(Teilstrecke teilstrecke, HeizungsDimensionierungsOptionen optionen)
        {
            var heizungsErgebnis = teilstrecke.AuslegungsFall.GetHeizungsDaten();
            var netzabschnittSettings = optionen.GetNetzabschnittSettings(heizungsErgebnis.HeizungsNetzabschnitt);

            return netzabschnittSettings.MaximaleFließgeschwindigkeit;
        }

        /// <summary>
        /// The out value is overwritten on every pass, so after the loop it holds the velocity of
        /// the last pipe in the array, or zero for an empty array.
        /// </summary>
        private IEnumerable<IRohr> FiltereRohreNachFließgeschwindigkeit(IRohr[] rohrArray, Teilstrecke teilstrecke, IFluid fluid, out StrömungsGeschwindigkeit mittlereFließgeschwindigkeitVonGrößtemRohr)
        {
            mittlereFließgeschwindigkeitVonGrößtemRohr = StrömungsGeschwindigkeit.Zero;
            var auslegungsfallDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();

            var massenstrom = auslegungsfallDaten.Volumenstrom;
            // Both the flow rate and the design temperature are needed to build the per-pipe data,
            // so a missing one fails the whole section with InvalidTeilstreckenException.
            if (massenstrom == null || teilstrecke.AuslegungsTemperatur == null)
            {
                throw new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.HZ_TeilstreckenMassenstromNichtGesetzt());
            }

            var hinreichendBemesseneRohre = new List<IRohr>();

            foreach (var rohr in rohrArray)
            {
                var teilstreckenDatenMiteuesemRohr = new VolumenstromAbhängigeTeilstreckenDaten(fluid, teilstrecke, rohr, massenstrom.Value, teilstrecke.AuslegungsTemperatur.Value);
                mittlereFließgeschwindigkeitVonGrößtemRohr = teilstreckenDatenMiteuesemRohr.MittlereFließGeschwindigkeit;

                var fließgeschwindigkeit = teilstreckenDatenMiteuesemRohr.MittlereFließGeschwindigkeit;
                // Pipes exactly at the maximum pass, since the comparison includes equality.
                if (fließgeschwindigkeit <= auslegungsfallDaten.MaxFließgeschwindigkeitGemäßRohrFilter)
                {
                    hinreichendBemesseneRohre.Add(rohr);
                }
            }

            return hinreichendBemesseneRohre;
        }
    }

    /// <summary>
    /// Carries the heating dimensioning options from which the velocity filter reads its maximum.
    /// </summary>
    public class HeizungsRohrFilterArgs : IHeizungsRohrFilterArgs, IRohrFilterArgs
    {
        public HeizungsDimensionierungsOptionen DimensioningOptions { get; }

        public HeizungsRohrFilterArgs(HeizungsDimensionierungsOptionen dimensioningOptions)
        {
            DimensioningOptions = dimensioningOptions;
        }
    }
}
