using System.Collections.Generic;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Common.Partslist.Services
{
    /// <summary>
    /// Wird von ProduktSetValidationService verwendet um die Existenz einer ProductSetPart.ArticleLink zu prüfen.
    /// </summary>
    public delegate IEnumerable<IProdukt> TryGetProductsHandler(ArticleLink articleLink);
}
