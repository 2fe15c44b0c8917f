/*
 * Writes each product series from the given groups as a KTS product series XML file in the export
 * folder. For each series, the upper size bound is first widened to the next pipe size above the
 * configured maximum. Items are then filtered to pipes within the bounds and W90 two-port fittings
 * within the bounds. The technical data repository is queried per item twice: once for the bound
 * and once for the filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.KTS.Products.Produktfolgen.Model;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Studio.ProduktFolgenEditor.Repositories;
using Produktfolge = Talrovel.KTS.Products.Produktfolgen.Model.Produktfolge;
using ProduktfolgeItem = Talrovel.Material.ProductSeries.Model.Produktfolgen.ProduktfolgeItem;
using ProduktfolgenGruppe = Talrovel.Material.ProductSeries.Model.Produktfolgen.ProduktfolgenGruppe;
using RohreFormstücke = Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Studio.ProduktFolgenEditor.Services
{
    class KtsRohrfolgenConverter
    {
        /// <summary>
        /// One file is written per series, in group order. A series whose items are all filtered
        /// out still yields a file, with an empty product list. Series sharing a Name overwrite
        /// each other's file.
        /// </summary>
        public static void Execute(
            IEnumerable<ProduktfolgenGruppe> heizungsRohrfolgen,
            Func<string, int> getOrder,
            string exportPath,
            ITechnischeDatenRepository technischeDatenRepository,
            int kleinsteNennweite,
            int größteNennweite)
        {
            foreach (var ger in heizungsRohrfolgen)
            {
                foreach (var produktfolge in ger.Produktfolgen)
                {
                    CreateRohrFolgenFile(produktfolge, getOrder, exportPath, technischeDatenRepository, kleinsteNennweite, größteNennweite);
                }
            }

        }

        private static void CreateRohrFolgenFile(Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge produktfolge, Func<string, int> getOrder, string exportPath, ITechnischeDatenRepository technischeDatenRepository, int kleinsteNennweite, int größteNennweite)
        {
            var exportedFullTargetFileName = System.IO.Path.Combine(exportPath, $"{produktfolge.Name}.productseries");
            // For example, a maximum of 50 with pipes 40, 63 and 75 gives 63. With a minimum of at
            // most 40, pipes 40 and 63 are then kept.
            int nächstGrößereRohrNennweite = GetNächstGrößereRohrNennweite(produktfolge.Produkte, größteNennweite, technischeDatenRepository);

            // Kept items stay in source order and are stored only as their DatanormLink values.
            var ktsProduktfolgeItems = produktfolge.Produkte
                .Where(p => IsUsedByKts(p, technischeDatenRepository,kleinsteNennweite, nächstGrößereRohrNennweite))
                .Select(p => p.DatanormLink)
                .ToList();

            // The Id gets a kts_ prefix, the order comes from getOrder on the source Id, and the
            // group id is fixed.
            KtsProduktFolgenWriter.WriteProduktFolge(
                new Produktfolge
                {
                    Id = $"kts_{produktfolge.Id}",
                    Order = getOrder.Invoke(produktfolge.Id),
                    Name = produktfolge.Name,
                    Produkte = ktsProduktfolgeItems,
                    ProduktfolgenGruppenId = "KTS-ROHRSYSTEM"
                },
                exportedFullTargetFileName);
        }

        /// <summary>
        /// Returns the smallest pipe Nennweite strictly above größteNennweite. Items that are not
        /// pipes are skipped, and größteNennweite itself is returned when no larger pipe exists.
        /// </summary>
        private static int GetNächstGrößereRohrNennweite(List<ProduktfolgeItem> produkte, int größteNennweite, ITechnischeDatenRepository technischeDatenRepository)
        {
            return produkte
                .Select(produktfolgeItem => new
                        {
                            produktfolgeItem,
                            rohr = technischeDatenRepository.GetProdukt<IProdukt>(produktfolgeItem.DatanormLink) as IRohr
                        })
                    .Where(a => a.rohr != null)
                    .Where(a => a.rohr.Nennweite > größteNennweite)
                    .OrderBy(a => a.rohr.Nennweite)
                    .Select(a => (int?)a.rohr.Nennweite)
                    .FirstOrDefault()
                    .GetValueOrDefault(größteNennweite);
        }

        /// <summary>
        /// Anything that is neither a pipe nor a two-port fitting, including a null lookup result,
        /// is rejected. Pipe bounds are inclusive.
        /// </summary>
        private static bool IsUsedByKts(ProduktfolgeItem produktfolgeItem, ITechnischeDatenRepository technischeDatenRepository, int kleinsteNennweite, int größteNennweite)
        {
            var technischeDaten = technischeDatenRepository.GetProdukt<IProdukt>(produktfolgeItem.DatanormLink);
            var rohr = technischeDaten as IRohr;
            if (rohr != null)
            {
                return rohr.Nennweite >= kleinsteNennweite && rohr.Nennweite <= größteNennweite;
            }
            else
            {
                IFormstückMit2Anschlüssen formstück2Anschlüsse = technischeDaten as IFormstückMit2Anschlüssen;
                // Only Anschluss1 is checked. Its millimetre diameter may exceed either bound by
                // 0.1, so bounds 20 and 63 accept diameters from 19.9 to 63.1.
                return formstück2Anschlüsse != null &&
                    formstück2Anschlüsse.EinzelwiderstandsKurzzeichen == RohreFormstücke.EinzelwiderstandsKurzzeichen.W90 &&
                    formstück2Anschlüsse.Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter >= kleinsteNennweite - 0.1 && formstück2Anschlüsse.Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter <= größteNennweite + 0.1;
            }
        }
    }
}
