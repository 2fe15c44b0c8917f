/*
 * Picks a catalogue product for each grease separator in the given sections. Each separator is
 * visited once; its product range comes from the product-range provider, candidate products from
 * the technical-data repository, and the first candidate is assigned.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    internal class FettAbscheiderTwAuslegungsService
    {
        private readonly IProductData _productData;

        public FettAbscheiderTwAuslegungsService(IProductData productData)
        {
            _productData = productData;
        }
        public void LegeFettAbscheiderTwAus(IEnumerable<Teilstrecke> teilstrecken)
        {
            // A separator may appear in several sections, so Distinct makes sure it is handled
            // only once.
            var fettAbscheiderTwListe = teilstrecken.SelectMany(ts => ts.Bauteile.OfType<FettAbscheiderTw>()).Distinct();
            foreach (var fettAbscheiderTw in fettAbscheiderTwListe.ToArray())
            {
                var produktfolge = fettAbscheiderTw.TryGetProduktfolge(_productData.ProduktfolgeProvider);
                // A separator with no product range keeps its current product.
                if (produktfolge is null) {
                    continue;
                }

                var datanormProdukte = fettAbscheiderTw.GetProdukte<IEntnahmeArmatur>(_productData.TechnischeDatenRepository, produktfolge).ToArray();

                // With no candidates the product is left unchanged; otherwise the first in the
                // returned order is taken.
                if (datanormProdukte.Any())
                {
                    fettAbscheiderTw.SetProdukt(datanormProdukte.First());
                }
            }
        }
    }
}
