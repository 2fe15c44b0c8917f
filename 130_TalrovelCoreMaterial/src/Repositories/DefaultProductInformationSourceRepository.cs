using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Material.Repositories
{
    /// <summary>
    /// The product information source where nothing else is chosen: automatic.
    /// </summary>
    public class DefaultProductInformationSourceRepository : IProductInformationSourceRepository
    {
        public ProductInformationSource ProductInformationSource => ProductInformationSource.Automatic;
    }
}
