/*
 * Picks a grease separator product for each distinct grease separator component in the given
 * sections. Matching products from the product sequence are sorted by nominal size, and the
 * smallest one that meets the component's required size is chosen. FettAbscheiderAha components
 * receive the links of all fitting products, while others get the chosen product set. When nothing
 * fits, the message is a warning for FettAbscheiderAha and an error otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktdaten.Services;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Abscheideranlagen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Abscheideranlagen
{
    public class FettAbscheiderAuslegungsService
    {
        private readonly IProductData _productData;
        private readonly IMessageCollection _messageCollection;

        public FettAbscheiderAuslegungsService(IProductData productData, IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        public void ErmittleFettAbscheider(IEnumerable<Teilstrecke> teilstrecken)
        {
            // Distinct, using the component's equality, keeps a component that appears in several
            // sections from being sized and reported more than once.
            var fettabscheider = teilstrecken
                .SelectMany(ts => ts.Bauteile.OfType<IFettAbscheiderBauteil>()).Distinct();
            foreach (var fett in fettabscheider)
            {
                ErmittleFettAbscheiderProdukt(fett);
            }
        }

        private void ErmittleFettAbscheiderProdukt(IFettAbscheiderBauteil fettAbscheider)
        {
            var produktfolge = fettAbscheider.TryGetProduktfolge(_productData.ProduktfolgeProvider);

            IFettAbscheider passenderFettabscheider = null;
            IFettAbscheider[] passendeFettabscheiderProdukte = Array.Empty<IFettAbscheider>();
            // Without a product sequence or a required nominal size, the search is skipped and the
            // component is treated as having no fitting product.
            if (produktfolge != null && fettAbscheider.NominalSize.HasValue)
            {
                // Sorting ascending before filtering makes FirstOrDefault return the smallest size
                // that still meets the requirement, e.g. sizes 2, 4 and 7 with a requirement of 3
                // give 4.
                passendeFettabscheiderProdukte = fettAbscheider.GetProdukte<IFettAbscheider>(_productData.TechnischeDatenRepository, produktfolge)
                    .ToArray()
                    .OrderBy(bm => bm.NenngrößeNs)
                    .ToArray()
                    .Where(abscheider => abscheider.NenngrößeNs >= fettAbscheider.NominalSize.Value)
                    .ToArray();
                passenderFettabscheider = passendeFettabscheiderProdukte.FirstOrDefault();
            }

            SetProdukt(fettAbscheider, passenderFettabscheider, passendeFettabscheiderProdukte);

            if (passenderFettabscheider == null)
            {
                // Shows the required size in litres per second with one decimal, or "?" when no
                // size is set.
                var normalb = fettAbscheider.NominalSize?.InLtrProSek.ToString("F1")  ?? "?";
                _messageCollection.Add(
                    new InvalidBauteilExceptionWithoutDeleteQuickFix(fettAbscheider,
                        DitaTextFactory.AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(normalb)), fettAbscheider is FettAbscheiderAha ? MessageLevel.Warning : MessageLevel.Error);
            }
        }

        private void SetProdukt(IFettAbscheiderBauteil bauteil, IFettAbscheider produkt, IFettAbscheider[] passendeProdukte)
        {
            // Here only the candidate list is stored and SetProdukt is not called, so an empty
            // array results when nothing fits.
            if (bauteil is FettAbscheiderAha fettAbscheiderAha)
            {
                fettAbscheiderAha.PassendeFettabscheiderProdukte = passendeProdukte.Select(p => p.DatanormLink).ToArray();
            }
            else
            {
                bauteil.SetProdukt(produkt);
            }
        }
    }
}
