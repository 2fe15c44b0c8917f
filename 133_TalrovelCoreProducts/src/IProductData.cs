/*
 * Product data as seen by consumers: technical and VDI repositories, the Produktfolgen groups and
 * their info, plus a provider that picks the Produktfolge for a component.
 */
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;

namespace Talrovel.Core.Products
{
	public interface IProductData
	{
		ITechnischeDatenRepository TechnischeDatenRepository { get; }
		IVdiRepository VdiRepository { get; }
		IProduktfolgeProvider ProduktfolgeProvider { get; }
		IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository { get; }
		IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository { get; }
	}
}
