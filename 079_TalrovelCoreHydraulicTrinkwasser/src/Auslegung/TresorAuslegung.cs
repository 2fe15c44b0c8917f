/*
 * Chooses a product for each Tresor. Candidate products come from the Tresor's product sequence
 * and are filtered by its characteristics, and the first match is assigned with SetProdukt. When
 * candidates exist but none match, an error message is added and the Tresor still receives null.
 * When there are no candidates at all, no message is added and null is assigned as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    public class TresorAuslegung
    {
        private readonly IProductData _productData;
        private readonly IMessageCollection _messageCollection;

        public TresorAuslegung(IProductData productData, IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        public void Execute(IEnumerable<Tresor> tresore)
        {
            foreach (var tresor in tresore)
            {
                Execute(tresor);
            }
        }

        /// <summary>
        /// Both lists are materialised with ToArray so that Any and FirstOrDefault do not enumerate
        /// the queries more than once.
        /// </summary>
        private void Execute(Tresor tresor)
        {
            var alleTresorProdukte = GetAlleTresorProdukte(tresor, _productData).ToArray();
            var tresorProdukte = FilterTresorProdukte(alleTresorProdukte, tresor.Merkmale).ToArray();

            // A missing product sequence gives no candidates, so only the "candidates exist but
            // all were filtered out" case counts as an error.
            if (alleTresorProdukte.Any() && tresorProdukte.Any() == false)
            {
                _messageCollection.Add(new InvalidBauteilException(tresor, DitaTextFactory.TW_KeinPassendesTresorProdukt()), MessageLevel.Error);
            }

            // With no match this is null, and SetProdukt receives null.
            var tresorProdukt = tresorProdukte.FirstOrDefault();
            tresor.SetProdukt(tresorProdukt);
        }

        public static IEnumerable<Talrovel.Material.TechnicalData.TrinkwasserArmaturen.ITresor> GetAlleTresorProdukte(Tresor tresor, IProductData productData)
        {
            // A null result means the Tresor has no product sequence, so an empty sequence is
            // returned instead of querying the repository.
            var produktfolge = tresor.TryGetProduktfolge(productData.ProduktfolgeProvider);
            if (produktfolge == null)
            {
                return Enumerable.Empty<Talrovel.Material.TechnicalData.TrinkwasserArmaturen.ITresor>();
            }

            return productData.TechnischeDatenRepository.GetProdukte<
                Talrovel.Material.TechnicalData.TrinkwasserArmaturen.ITresor>(produktfolge.Produkte)
                .ToArray();
        }


        public static IEnumerable<Talrovel.Material.TechnicalData.TrinkwasserArmaturen.ITresor> FilterTresorProdukte(IEnumerable<Talrovel.Material.TechnicalData.TrinkwasserArmaturen.ITresor> tresorProdukte, TresorMerkmale merkmale)
        {
            // The link is converted once, outside the filter lambda, and stays null when the
            // characteristics have no link.
            var articleLink = merkmale.EntnahmeArmaturLink?.ToArticleLink();

            return tresorProdukte
                .Where(p => { 
                    
                    // A null characteristic accepts any value, and a product passes only if every
                    // non-null characteristic equals its property. For example, with
                    // Einbausituation set and the other three unset, only Installation is
                    // compared.
                    if (merkmale.Einbausituation != null && p.Installation != merkmale.Einbausituation) { return false;  }
                    if (merkmale.Gehäuse != null && p.Housing != merkmale.Gehäuse) { return false; }
                    if (merkmale.Elektro != null && p.Electrical != merkmale.Elektro) { return false; }
                    if (articleLink != null && articleLink.Equals(p.ArticleLinkWater) == false) { return false; }

                    return true;
                }).ToArray();
        }
    }
}
