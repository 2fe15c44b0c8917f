/*
 * Resolves the nominal size an end fitting needs from its product data, for use by the base
 * end-fitting pipe filter. The fitting's product sequence must exist and hold exactly one product
 * link. A missing sequence, an empty one and one with several links each throw a
 * NoProduktFoundException with its own message naming the fitting. The single product is then
 * loaded from the technical data repository.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Services;
using System.Linq;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter
{
    internal class TrinkwasserTerminierungsBauteilRohrFilter : TerminierungsBauteilRohrFilter, ITrinkwasserTeilstreckenRohrFilter
    {
        /// <summary>
        /// Gibt die benötigte Nennweite eines Bauteils anhand seines Produkts zurück.
        /// </summary>
        protected override int? TryGetNennweiteVonProdukt(ITerminierungsBauteil bauteil)
        {
            var produktfolge = bauteil.TryGetProduktfolge(ProductData.ProduktfolgeProvider);
            if (produktfolge == null) throw new NoProduktFoundException(DitaTextFactory.ProduktFolgeFuerBauteilKannNichtErmitteltWerden(bauteil.DisplayName), bauteil);
            var produktLinks = produktfolge.Produkte.ToArray();
            // Empty and multiple links throw separate messages; after both checks, Single cannot
            // fail.
            if (!produktLinks.Any()) throw new NoProduktFoundException(DitaTextFactory.ProduktFolgeVonBauteilEnthältKeineProdukte(bauteil.DisplayName), bauteil);
            if (produktLinks.Length != 1) throw new NoProduktFoundException(DitaTextFactory.ProduktFolgeVonBauteilEnthältMehrAls1Produkt(bauteil.DisplayName), bauteil);
            var link = produktLinks.Single();
            var produkt = bauteil.GetProdukt<IProdukt>(ProductData.TechnischeDatenRepository, link);
            // A product that is not a fitting with a nominal size yields null rather than an
            // exception.
            return (produkt as IArmaturMitNennweite)?.Nennweite;
        }

        public TrinkwasserTerminierungsBauteilRohrFilter(Talrovel.Core.Products.IProductData productData) : base(productData)
        {
        }
    }
}
