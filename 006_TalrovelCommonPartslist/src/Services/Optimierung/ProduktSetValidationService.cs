/*
 * Checks the product sets in one file and collects German error messages for article links that
 * cannot be resolved. ValidateSetRegeln goes through the sets that ProductSetCollection yields for
 * the file and passes each, with one shared message list, to ValidateProduktSet. The lookups are
 * injected delegates, so the caller's handlers decide whether an article or product exists.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSet;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Common.Partslist.Extensions;

namespace Talrovel.Common.Partslist.Services.Optimierung
{
    public class ProduktSetValidationService
    {
        private readonly TryGetArticleHandler _tryGetArticleHandler;
        private readonly TryGetProductsHandler _tryGetProductsHandler;

        public ProduktSetValidationService(TryGetArticleHandler tryGetArticleHandler, TryGetProductsHandler tryGetProductsHandler)
        {
            _tryGetArticleHandler = tryGetArticleHandler;
            _tryGetProductsHandler = tryGetProductsHandler;
        }

        public IEnumerable<string> ValidateSetRegeln(string filename)
        {
            var messages = new List<string>();

            foreach (var productSet in new ProductSetCollection(new[] { filename }))
            {
                ValidateProduktSet(productSet, messages);
            }

            // The file-name header goes in only when messages exist, so a valid file yields an
            // empty sequence.
            if (messages.Any())
                messages.Insert(0, $"{Path.GetFileName(filename)} -->");

            return messages;
        }

        private void ValidateProduktSet(Talrovel.Material.ProductSet.ProductSet produktSet, List<string> messages)
        {
            // A null result from the article handler counts as a missing set article.
            if (_tryGetArticleHandler(produktSet.ArticleLink) == null)
                messages.Add($"Produktset '{produktSet.Name}': Der DatanormLink '{produktSet.ArticleLink}' existiert nicht.");

            foreach (var produktSetPart in produktSet.ProductSetParts)
            {
                try
                {
                    // The returned products are discarded; only ProduktNotFoundException marks a
                    // part as missing, and other exceptions propagate.
                    _tryGetProductsHandler(produktSetPart.ArticleLink);
                }
                catch (ProduktNotFoundException)
                {
                    messages.Add($"Produktset '{produktSet.Name}': Der DatanormLink {produktSetPart.ArticleLink.ToDatanormLink()} des Bestandteils " +
                                 $"'{produktSetPart.Name}' verweis auf einen Artikel, der in keiner VDI-Datei existiert.");
                }
            }
        }
    }
}
