using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung {
    internal static class DimensionierungsUtils {
        /// <summary>
        /// Dimensioniert alle <paramref name="teilstreckenInFließrichtung"/> in mindestens der <paramref name="mindestNennweite"/>.
        /// Dabei wird wie für alle anderen Medien versucht, die minimale Nennweite zu bestimmen, welche noch ausreichend Strömungsquerschnitt bieten würde. Weitere Details bieten die
        /// spezifischen Methoden für die Dimensionierungen. Eine definierte
        /// <paramref name="verfügbareRohre"/> dient es dabei nur der Eingrenzung der effektiv möglichen Rohre. Bindend ist im Abwasserprojekt die Mindestnennweite.
        /// Die gegebene <paramref name="mindestNennweite"/> ist nicht bindend für oberhalb liegende Nennweiten
        /// </summary>
        /// <param name="teilstreckenInFließrichtung">Die zu dimensionierenden Teilstrecken in Fließrichtung, möglicherweise auch nur die Rücklauftrasse</param>
        /// <param name="mindestNennweite">Die Mindestnennweite</param>
        /// <param name="dimensionierungsGrund">Die Dimensionierungsgründe (freier erklärender Text)</param>
        public static void DimensioniereTeilstreckenInMindestNennweite(IEnumerable<Teilstrecke> teilstreckenInFließrichtung,
            int mindestNennweite, string dimensionierungsGrund,
            IDictionary<Teilstrecke, IRohr[]> verfügbareRohre) {
            // Materialise once so the sequence is not enumerated repeatedly.
            var teilstrecken = teilstreckenInFließrichtung as Teilstrecke[] ?? teilstreckenInFließrichtung.ToArray();

            if (!teilstrecken.Any()) {
                return;
            }

            var istRücklaufTrasse = teilstrecken.First().IstRücklaufTeilstrecke();

            var medium = teilstrecken.First().Medium;

            // A return route is walked in reverse so that neighbours are sized before they act as
            // caps.
            var fließrichtung = istRücklaufTrasse ? Enumerable.Reverse(teilstrecken).ToArray() : teilstrecken;

            foreach (var teilstrecke in fließrichtung) {
                var teilstreckenGrund = dimensionierungsGrund;
                // Segments that already have a pipe at or above the minimum are left unchanged.
                if (teilstrecke.Rohr == null || teilstrecke.Rohr.Nennweite < mindestNennweite) {
                    // min und max. Nennweite ermitteln
                    var abgehendeTeilstrecken = (istRücklaufTrasse
                            ? teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Where(
                                ts => ts.Medium == medium && ts.Rohr != null)
                            : teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where(ts => ts.Medium == medium && ts.Rohr != null))
                        .ToArray();
                    int? maximalNennweite = null;

                    if (abgehendeTeilstrecken.Any()) {
                        maximalNennweite =
                            abgehendeTeilstrecken.Min(ts => ts.Rohr.Nennweite);
                    }

                    // Candidates must be at least the minimum and, if a cap exists, no larger than
                    // the smallest neighbour. Example: minimum 100 and neighbours of 150 and 125
                    // allow only pipes from 100 to 125.
                    var verfügbareHalbzeuge = verfügbareRohre[teilstrecke].Where(r => r.Nennweite >= mindestNennweite && (!maximalNennweite.HasValue || r.Nennweite <= maximalNennweite.Value))
                        .ToArray();

                    // Only a segment without a pipe gets a fallback; a segment whose pipe is below
                    // the minimum but has no candidate keeps its pipe.
                    if (teilstrecke.Rohr == null && !verfügbareHalbzeuge.Any()) {
                        IRohr rohrMaxNennweite = null;

                        if (maximalNennweite.HasValue) {
                            // Takes the last pipe within the cap, which is the largest one only if
                            // the list is sorted ascending; that pipe may fall below the minimum.
                            rohrMaxNennweite =
                                verfügbareRohre[teilstrecke].LastOrDefault(
                                    r => r.Nennweite <= maximalNennweite.Value);
                        }

                        if (rohrMaxNennweite == null) {
                            // With no pipe under the cap, the first pipe reaching the minimum is
                            // used and the cap is ignored.
                            rohrMaxNennweite = verfügbareRohre[teilstrecke].FirstOrDefault(r => r.Nennweite >= mindestNennweite);
                        } else {
                            // Records the neighbour as the reason because the size was taken from
                            // the cap instead of the minimum.
                            teilstreckenGrund = istRücklaufTrasse
                                ? DimensionierungsGrundlagen.Abwasser.NennweiteNachfolgendeTeilstrecke
                                : DimensionierungsGrundlagen.Abwasser.NachNennweiteVonEingehenderTeilstrecke;
                        }

                        // If nothing matched at all, every available pipe is allowed and the first
                        // one is chosen.
                        verfügbareHalbzeuge = rohrMaxNennweite != null ? new[] { rohrMaxNennweite } : verfügbareRohre[teilstrecke];
                    }

                    if (verfügbareHalbzeuge.Any()) {
                        // Earlier iterative reasons are cleared so that only the reason for the
                        // new pipe remains.
                        teilstrecke.AuslegungsGründe.ClearIterativeGründe();
                        teilstrecke.Rohr = verfügbareHalbzeuge.First();
                        teilstrecke.AuslegungsGründe.AddGrund(teilstreckenGrund, true);
                    }
                }
            }
        }
    }
}
