/*
 * Orders Fließwege so that those reachable from the starting Teilstrecken come first.
 * BerechneTeilstreckenFließwege builds an index from each Teilstrecke to the Fließwege running
 * through it, and SortiereFließwegeNachTopologie walks that index from the first Teilstrecke of
 * each Fließweg, following each Fließweg to its next Teilstrecke recursively and appending each
 * Fließweg when it is first met.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    /// <summary>
    /// Liefert logische Informationen zu Hydraulikteilstrecken und Fließwegen.
    /// </summary>
    public static class FließwegeAnalysator<TFließweg> where TFließweg : IFließweg
    {
        /// <summary>
        /// Sortiert Fließwege anhand der Topologie, so dass in der Fließweg-Auflistung zuerst Fließwege stehen, die von
        /// den ersten Teilstrecken, welche vom Produzenten ausgehen, erreicht werden können.
        /// </summary>
        /// <param name="fließwege"></param>
        public static IEnumerable<TFließweg> SortiereFließwegeNachTopologie(IEnumerable<TFließweg> fließwege)
        {
            // Reuses an array as is, so the input is enumerated only once.
            var fließwegeArray = fließwege as TFließweg[] ?? fließwege.ToArray();

            var teilstreckenFließwege = BerechneTeilstreckenFließwege(fließwegeArray);

            var sortierteFließwege = new List<TFließweg>();

            // First() throws on a Fließweg without Teilstrecken, so each one needs at least one.
            foreach (Teilstrecke teilstrecke in fließwegeArray.Select(fw => fw.Teilstrecken.First()).Distinct())
            {
                SortiereFließwegeVonTeilstrecke(teilstrecke, sortierteFließwege, teilstreckenFließwege);
            }

            return sortierteFließwege;
        }

        /// <summary>
        /// Example: A = [T1, T2] and B = [T2, T3], started at T1, add A, then descend to T2 and add
        /// B, giving [A, B].
        /// </summary>
        private static void SortiereFließwegeVonTeilstrecke(
            Teilstrecke teilstrecke,
            ICollection<TFließweg> sortierteFließwege,
            IReadOnlyDictionary<Teilstrecke, IReadOnlyCollection<TFließweg>> teilstreckenFließwege)
        {
            // The set is local to this call, so it only stops descending twice to the same
            // follower from the same Teilstrecke.
            var bearbeiteteTeilstrecken = new HashSet<Teilstrecke>();

            // The indexer does not fail because the index holds every Teilstrecke of every input
            // Fließweg.
            foreach (TFließweg fließweg in teilstreckenFließwege[teilstrecke])
            {
                if (!sortierteFließwege.Contains(fließweg))
                {
                    sortierteFließwege.Add(fließweg);
                }

                // The Teilstrecke right after the current one in this Fließweg, or null when the
                // current one is its last.
                var folgeTeilstrecke = fließweg.Teilstrecken
                                               .SkipWhile(ts => ts != teilstrecke)
                                               .Skip(1)
                                               .FirstOrDefault();

                if (folgeTeilstrecke != null &&
                    !bearbeiteteTeilstrecken.Contains(folgeTeilstrecke))
                {
                    bearbeiteteTeilstrecken.Add(folgeTeilstrecke);

                    SortiereFließwegeVonTeilstrecke(folgeTeilstrecke, sortierteFließwege, teilstreckenFließwege);
                }
            }
        }

        public static IReadOnlyDictionary<Teilstrecke, IReadOnlyCollection<TFließweg>> BerechneTeilstreckenFließwege(
            IEnumerable<TFließweg> fließwege)
        {
            var dictionary = new Dictionary<Teilstrecke, IReadOnlyCollection<TFließweg>>();

            foreach (var fließweg in fließwege)
            {
                foreach (var teilstrecke in fließweg.Teilstrecken)
                {
                    IReadOnlyCollection<TFließweg> teilstreckenFließwegze;

                    if (!dictionary.TryGetValue(teilstrecke, out teilstreckenFließwegze))
                    {
                        var neueTeilstreckenFließwege = new List<TFließweg>();
                        dictionary.Add(teilstrecke, neueTeilstreckenFließwege);
                        neueTeilstreckenFließwege.Add(fließweg);
                        continue;
                    }

                    // Keeps a Fließweg from being listed twice when it passes the same Teilstrecke
                    // more than once; the cast holds since every stored value is a List.
                    if (!teilstreckenFließwegze.Contains(fließweg))
                    {
                        ((List<TFließweg>)teilstreckenFließwegze).Add(fließweg);
                    }
                }
            }

            return dictionary;
        }
    }
}
