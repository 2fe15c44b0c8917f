using System.IO;
using System.Linq;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Persistence.Serializers;

namespace Talrovel.Core.Material.Repositories
{
    /// <summary>
    /// The currency of an assortment, as the assortment definitions of the material data
    /// (Material/assortments/assortment_definitions_v2.csv under the program data folder) give it.
    /// </summary>
    public class CurrencySymbolRepository : ICurrencySymbolRepository
    {
        public CurrencySymbolRepository(AssortmentId assortmentId, string programDataPath)
        {
            var assortmentDefinitionsFile = Path.Combine(programDataPath, "Material", "assortments",
                AssortmentDefinitionsSerializer.AssortmentDefinitionsCsvFilename);
            var assortment = AssortmentDefinitionsSerializer.ReadCsv(assortmentDefinitionsFile).FirstOrDefault(a => a.Id.Equals(assortmentId));
            if (assortment == null)
                throw new InvalidDataException($"The assortment '{assortmentId}' is not defined in '{assortmentDefinitionsFile}'.");
            CurrenySymbol = assortment.Currency.Value.Value;
        }

        public string CurrenySymbol { get; }
    }
}
