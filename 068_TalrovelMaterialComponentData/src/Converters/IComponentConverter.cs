/*
 * Common contract through which ComponentDataMaterial calls every converter, turning a product
 * plus its article link into a component.
 */
using Talrovel.Material.ComponentData.Contracts.Components;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Material.ComponentData.Converters
{
    public interface IComponentConverter
    {
        ComponentBase Convert(ArticleLink articleLink, IProdukt produkt);
    }
}
