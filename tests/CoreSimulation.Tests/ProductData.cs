/*
 * Gives the simulation core product data built on one technical-data provider: a pump repository
 * reading the Material/data folder under the given path. The VDI, trade and product series
 * repositories return null.
 */
using System.IO;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.PumpProviders.Repositories;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;

namespace CoreSimulation.Tests
{
    /// <summary>The product data of a test folder: only the pumps in Material/data, as the program's product data reads them.</summary>
    internal class ProductData : IUnfilteredProductData
    {
        public ProductData(string dataPath)
        {
            TechnischeDatenRepository = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new PumpRepository(Path.Combine(dataPath, "Material", "data")) });
        }

        public ITechnischeDatenRepository TechnischeDatenRepository { get; }
        public IVdiRepository VdiRepository => null;
        public IGewerksProduktfolgenGruppenRepository GewerksProduktfolgenGruppenRepository => null;
        public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
    }
}
