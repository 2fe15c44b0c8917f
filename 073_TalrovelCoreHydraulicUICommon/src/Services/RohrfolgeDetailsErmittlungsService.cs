/*
 * Builds the display details of a pipe sequence from its first product: that product's Datanorm
 * link fetches the pipe's technical data and its manufacturer, and optional values become display
 * strings. The manufacturer repository and the product data are supplied by the constructor and
 * used only inside ErmittleDetails.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common.Contracts;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.UI.Common.Services
{
    /// <summary>
    /// Service zum Ermitteln der Details einer Rohrfolge.
    /// </summary>
    /// <remarks>
    /// ERST: DNB-5958: Liefert die Details des Rohrs einer Rohrfolge
    /// </remarks>
    public  class RohrfolgeDetailsErmittlungsService
    {
        private readonly IProductData _productData;
        private readonly IManufacturerRepository _manufacturerRepository;

        public RohrfolgeDetailsErmittlungsService(IProductData productData, IManufacturerRepository manufacturerRepository)
        {
            _productData = productData;
            _manufacturerRepository = manufacturerRepository;
        }
      
        /// <summary>
        /// Ermittelt die Details einer Rohrfolge.
        /// </summary>
        /// <param name="rohrfolge">Die Rohrfolge, mit der die Rohrdetails ermittelt werden</param>
        public Common.Contracts.RohrfolgeDetails ErmittleDetails(
            IProduktfolge rohrfolge)
        {
            // Only the first product decides the details, and First() throws on a sequence without
            // products.
            var datanormLink = rohrfolge.Produkte.First().DatanormLink;
            var rohr = _productData.TechnischeDatenRepository.GetProdukt<IRohr>(datanormLink);

            var manufacturer = _manufacturerRepository.TryGetManufacturer((ManufacturerId)datanormLink.HerstellerId);
            // If no manufacturer is found, the raw manufacturer id from the Datanorm link is shown
            // instead of a name.
            var manufacturerName = manufacturer?.Name ?? datanormLink.HerstellerId;

            // A missing delivery form yields an empty string rather than null.
            var lieferform = rohr.Lieferform.HasValue ? EnumTranslator.GetDisplayValue(rohr.Lieferform.Value, null) : "";
            // An empty string is used both when no insulation thickness is set and when formatting
            // returns null.
            var wanddickeDämmung = rohr.WanddickeDämmung.HasValue ? (rohr.WanddickeDämmung.Value.GetGlobalDisplayStringInMm() ?? "") : "";

            // The pipe must also implement IRohrSystemProdukt, otherwise this cast throws
            // InvalidCastException.
            return new RohrfolgeDetails(rohrfolge.Id, manufacturerName, ((IRohrSystemProdukt)rohr).Rohrsystem,
                lieferform, wanddickeDämmung, rohrfolge.Name);
        }
    }
}
