/*
 * Picks a product for each fire protection collar in the given sections. The product is the collar
 * with the smallest inner diameter that still fits the outer diameter of the section's pipe. The
 * choice comes from the collar's own product sequence and is read through IProductData. When no
 * product fits, an InvalidBauteilException is added to the message collection.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Dämmstoffe;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public class BrandSchutzManschettenDimensionierungsRegel
    {
        private readonly IProductData _productData;
        private readonly IMessageCollection _messageCollection;

        public BrandSchutzManschettenDimensionierungsRegel(IProductData productData, IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        public void ErmittleBrandSchutzManschetten(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                foreach (var brandSchutzManschette in teilstrecke.Bauteile.OfType<BrandSchutzManschette>())
                {
                    ErmittleBrandSchutzManschettenProdukt(teilstrecke, brandSchutzManschette);
                }
            }
        }

        private void ErmittleBrandSchutzManschettenProdukt(Teilstrecke teilstrecke, BrandSchutzManschette brandSchutzManschette)
        {
            // Without a product sequence the collar is left unchanged and no message is added.
            var produktfolge = brandSchutzManschette.TryGetProduktfolge(_productData.ProduktfolgeProvider);
            if (produktfolge == null)
                return;

            //Passende Brandschutzmanschette entsprechend des Rohrdurchmessers ermitteln: 
            IBrandschutzManschette passendeBrandschutzManschette = brandSchutzManschette
                .GetProdukte<IBrandschutzManschette>(_productData.TechnischeDatenRepository, produktfolge).ToArray()
                .OrderBy(bm => bm.InnenDurchmesser).ToArray()
                .FirstOrDefault(bm => bm.InnenDurchmesser >= teilstrecke.Rohr.Aussendurchmesser);

            // For inner diameters 63, 40 and 50 and an outer diameter of 48, sorting gives 40, 50,
            // 63, and 50 is chosen. An equal diameter also fits. SetProdukt is also called with
            // null, which replaces any earlier product.
            brandSchutzManschette.SetProdukt(passendeBrandschutzManschette);

            // The message gives the pipe's nominal width formatted with no decimal places.
            if (passendeBrandschutzManschette == null)
                _messageCollection.Add(new InvalidBauteilException(new[] {brandSchutzManschette}, DitaTextFactory.EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden(teilstrecke.Rohr.Nennweite.ToString("F0"))));
        }
    }
}
