/*
 * Turns a calculation result into material lines. GetProductIds runs a newly created
 * material-determination service over the result, and GetKtsMaterials maps each product id to its
 * count and its Datanorm manufacturer and article ids.
 */
namespace Talrovel.KTS.API
{
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.KTS.Contracts;
    using Talrovel.KTS.Contracts.Result;
    using Talrovel.KTS.Exports;
    using Talrovel.KTS.Services.Materialermittlung;

    public class KtsMaterialBuilder : IKtsMaterialBuilder
    {
        private readonly IProductFactory _productFactory;

        public KtsMaterialBuilder(IProductFactory productFactory)
        {
            this._productFactory = productFactory;
        }

        public KtsMaterial[] GetKtsMaterials(BerechnungsErgebnis berechnungsErgebnis)
        {
            var productIds = GetProductIds(this._productFactory, berechnungsErgebnis);

            // Order and number of entries follow the sequence from ErmittleMaterial, which is
            // materialised once by ToArray.
            return productIds.Select(p => new KtsMaterial(p.Anzahl, p.DatanormLink.HerstellerId, p.DatanormLink.ArtikelId)).ToArray();
        }

        /// <summary>
        /// Being static, this method can be called without a KtsMaterialBuilder instance, given any
        /// product factory.
        /// </summary>
        public static IEnumerable<ProductId> GetProductIds(IProductFactory productFactory, BerechnungsErgebnis berechnungsErgebnis)
        {
            var materialermittlungService = new KtsMaterialErmittlungsService(productFactory);

            var productIds = materialermittlungService.ErmittleMaterial(berechnungsErgebnis);
            return productIds;
        }
    }
}
