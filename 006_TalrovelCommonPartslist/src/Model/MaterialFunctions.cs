/*
 * Merges parts of the same article into one summed part per group. The group key is the
 * manufacturer and article id from EindeutigenDatanormLink, plus the medium when requested. Each
 * merged part takes its link, description and unit from the first member of its group. It joins
 * the CAD handles of all members without duplicates and keeps a document name only when every
 * member shares it. It takes the first non-empty trade and may round its summed quantity up.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Partslist.Model
{
    public static class MaterialFunctions
    {
        public static IEnumerable<KumulierteStücke> KumuliereItems(IEnumerable<Stück> stückliste, bool berücksichtigeMedium, bool mengenAufrunden)
        {
            IEnumerable<KumulierteStücke> kumulierteStückliste;
            // An array or a materialized copy is used, so a lazy source is enumerated only once
            // even though the grouping query reads it later.
            var stücke = stückliste as Stück[] ?? stückliste.ToArray();  // einmaliges Enumerieren

            if (berücksichtigeMedium)
            {
                // Parts that differ only in medium stay in separate groups, and the merged part
                // records the group's medium. LINQ grouping keeps groups in the order their keys
                // first appear.
                kumulierteStückliste = from item in stücke
                                       group item by (item.EindeutigenDatanormLink.HerstellerId, item.EindeutigenDatanormLink.ArtikelId, item.Medium) into g
                                       select new KumulierteStücke(g, new Stück
                                       {
                                           DatanormLink = g.First().DatanormLink,
                                           ArtikelBezeichnung = g.First().ArtikelBezeichnung,
                                           Menge = ConditionalRound(g.Sum(i => i.Menge), mengenAufrunden),
                                           MengenEinheit = g.First().MengenEinheit,
                                           CadHandles = g.SelectMany(i => i.CadHandles).Distinct().ToList(),
                                           Medium = g.Key.Medium,
                                           DocumentName = GetCommonDocumentName(g),
                                           Gewerk = GetGewerk(g)
                                       });
            }
            else
            {
                // Groups ignore the medium, and the merged part leaves Medium unset.
                kumulierteStückliste = from item in stücke
                                       group item by (item.EindeutigenDatanormLink.HerstellerId, item.EindeutigenDatanormLink.ArtikelId) into g
                                       select new KumulierteStücke(g, new Stück
                                       {
                                           DatanormLink = g.First().DatanormLink,
                                           ArtikelBezeichnung = g.First().ArtikelBezeichnung,
                                           Menge = ConditionalRound(g.Sum(i => i.Menge), mengenAufrunden),
                                           MengenEinheit = g.First().MengenEinheit,
                                           CadHandles = g.SelectMany(i => i.CadHandles).Distinct().ToList(),
                                           DocumentName = GetCommonDocumentName(g),
                                           Gewerk = GetGewerk(g)
                                       });
            }

            // The query runs here, once. A deferred result would build new Stück objects on every
            // enumeration.
            return kumulierteStückliste.ToList();
        }

        /// <summary>
        /// Keeps a name only when all parts agree on it. For example, ["a", "a"] gives "a", while
        /// ["a", "a", "b"] gives null, and null stays null after that.
        /// </summary>
        static string GetCommonDocumentName(IEnumerable<Stück> stücke)
        {
            var documentNames = stücke
                .Select(stück => stück.DocumentName)
                .ToArray(); // einmaliges Enumerieren
            if (documentNames.Any())
            {
                var result = documentNames
                    .Aggregate((name1, name2) => name1 == name2 ? name1 : null);
                return result;
            }
            return null;
        }

        /// <summary>
        /// Returns null when no part has a trade.
        /// </summary>
        static string GetGewerk(IEnumerable<Stück> stücke)
        {
            return stücke
                .FirstOrDefault(stück => !string.IsNullOrEmpty(stück.Gewerk))
                ?.Gewerk;
        }

        /// <summary>
        /// With rounding on, 2.1 becomes 3, 2.05 becomes 2 and 2.0 stays 2. A fraction below 0.1 is
        /// dropped.
        /// </summary>
        static double ConditionalRound(double d, bool mengenAufrunden)
        {
            if (!mengenAufrunden)
            {
                return d;
            }

            // Aufrunden, wenn die Nachkommastellen groesser oder gleich 0.1 sind
            double floor = Math.Floor(d);
            if ((decimal)d - (decimal)floor >= 0.1m)
            {
                return floor + 1;                   // "normal"
            }

            return floor;                           // abgeschnitten
        }
    }
}
