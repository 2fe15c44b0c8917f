/*
 * Finds chains of consecutive sections that meet a condition along drainage flow paths.
 * ErkenneTeilstreckenTypDictionary walks each flow path in flow direction, opens a chain for each
 * matching run and maps each section to the chains it belongs to. When a path reaches a section
 * that is already mapped, it stops, merges into a chain it flows into, or adds an overlapping
 * chain. GetKetten then flattens the map into distinct chains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten
{
    public static class TeilstreckenTypKettenErkennungsService
    {
        public static TeilstreckenTypKette[] GetKetten(IDictionary<AbwasserTeilstrecke, TeilstreckenTypKette[]> dictionary)
        {
            // A chain listed under several sections appears only once in the result.
            return dictionary.Values.SelectMany(ka => ka).Distinct().ToArray();
        }

        public static IDictionary<AbwasserTeilstrecke, TeilstreckenTypKette[]> ErkenneTeilstreckenTypDictionary(IEnumerable<IAbwasserFließweg> abwasserFließwege, Func<Teilstrecke, bool> teilstreckenTypBedingung)
        {
            var dictionary = new Dictionary<AbwasserTeilstrecke, TeilstreckenTypKette[]>();
            foreach (var fließweg in abwasserFließwege)
            {
                ErkenneTeilstreckenTypDictionary(fließweg.TeilstreckenInFließrichtung(), dictionary, teilstreckenTypBedingung);
            }

            return dictionary;
        }


        private static void ErkenneTeilstreckenTypDictionary(
            IEnumerable<AbwasserTeilstrecke> teilstreckenInFließrichtung,
            IDictionary<AbwasserTeilstrecke, TeilstreckenTypKette[]> teilstreckenInfoDict,
            Func<Teilstrecke, bool> teilstreckenTypBedingung)
        {
            TeilstreckenTypKette aktuelleKette = null;

            foreach (var ts in teilstreckenInFließrichtung)
            {
                if (!teilstreckenTypBedingung(ts))
                {
                    // A non-matching section ends the current run, and the next matching section
                    // opens a new chain.
                    aktuelleKette = null;
                    continue;
                }

                if (teilstreckenInfoDict.TryGetValue(ts, out var ketten))
                {
                    if (aktuelleKette == null || ketten.Contains(aktuelleKette))
                    {
                        // A known section with no open chain, or whose chains already include the
                        // open one, stops this flow path; its remaining sections are not visited.
                        break;
                    }

                    // Looks for a known chain whose first section is an outgoing section of the
                    // open chain's last section, meaning a chain the open run flows straight into.
                    var nachbarkette = ketten.FirstOrDefault(k => (aktuelleKette.Teilstrecken.Last()).AuslegungsFall.AbgehendeTeilstrecken.Contains(k.Teilstrecken.First()));
                    if (nachbarkette != null)
                    {
                        // Union puts the open chain's sections first and drops duplicates.
                        // Example: path S1, T1, where K1 = [T1, T2, T3] exists and S1 flows into
                        // T1, turns K1 into [S1, T1, T2, T3].
                        var tsCombined = aktuelleKette.Teilstrecken.Union(nachbarkette.Teilstrecken).ToArray();
                        nachbarkette.SetTeilstrecken(tsCombined);

                        foreach (var teilstrecke in teilstreckenInfoDict.Keys.ToArray())
                        {
                            var teilstreckenInfo = teilstreckenInfoDict[teilstrecke];
                            for (int i = 0; i < teilstreckenInfo.Length; i++)
                            {
                                // The arrays are changed in place, so the map needs no new
                                // entries, and only the first matching reference in each array is
                                // replaced.
                                if (!ReferenceEquals(teilstreckenInfo[i], aktuelleKette))
                                    continue;
                                teilstreckenInfo[i] = nachbarkette;
                                break;
                            }

                        }
                        // After a merge, the rest of this flow path is not walked.
                        return;
                    }
                }

                if (aktuelleKette == null)
                    aktuelleKette = new TeilstreckenTypKette();
                aktuelleKette.AddNewTeilstrecke(ts);
                // ketten is null for a section not yet mapped. Otherwise the open chain is
                // appended, so sections where paths meet without a merge belong to several chains.
                if (ketten == null)
                {
                    teilstreckenInfoDict[ts] = new[] { aktuelleKette };
                }
                else
                {
                    teilstreckenInfoDict[ts] = ketten.Concat(new[] { aktuelleKette }).ToArray();
                }
            }
        }
    }
}
