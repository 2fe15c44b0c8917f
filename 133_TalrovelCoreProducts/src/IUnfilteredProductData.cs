/*
 * Product data before any Derivat filtering: technical and VDI repositories, the Gewerk-level
 * Produktfolgen group repository and the group info repository, as wrapped by FilteredProductData.
 */
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;

namespace Talrovel.Core.Products
{
	public interface IUnfilteredProductData
	{
		ITechnischeDatenRepository TechnischeDatenRepository { get; }
		IVdiRepository VdiRepository { get; }
		IGewerksProduktfolgenGruppenRepository GewerksProduktfolgenGruppenRepository { get; }
		IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository { get; }
	}
}
