/*
 * Checks the product set rules of one file. Each set read from the file has its own article link
 * looked up through the article handler, and each of its parts through the products handler. Every
 * failed lookup becomes a German message naming the set. All messages go into one list passed down
 * the calls, which gets the file name as a header only if at least one problem was found.
 */
using Talrovel.Common.Partslist.Services;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.ProductSet;
using Talrovel.Material.TechnicalData.Exceptions;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Studio.InternalTools.Validation
{
    public class ProduktSetValidationService
    {
        #region Felder

        private readonly TryGetArticleHandler _tryGetArticleHandler;
        private readonly TryGetProductsHandler _tryGetProductsHandler;

        #endregion Felder

        #region Konstruktor

        public ProduktSetValidationService(TryGetArticleHandler tryGetArticleHandler, TryGetProductsHandler tryGetProductsHandler)
        {
            _tryGetArticleHandler = tryGetArticleHandler;
            _tryGetProductsHandler = tryGetProductsHandler;
        }

        #endregion Konstruktor

        #region Methoden

        public IEnumerable<string> ValidateSetRegeln(string filename)
        {
            var messages = new List<string>();
            // The collection is given a one-element array, so only the sets from this file are
            // checked.
            foreach (var produktSet in new ProductSetCollection(new[] { filename }))
            {
                ValidateProduktSet(produktSet, messages);
            }

            if (messages.Any())
            {
                // The header is inserted at index 0 after all checks. For C:\Data\sets.xml with
                // two problems, the list becomes "sets.xml -->" followed by the two messages; a
                // file without problems yields an empty sequence.
                messages.Insert(0, $@"{Path.GetFileName(filename)} -->");
            }

            return messages;
        }

        private void ValidateProduktSet(ProductSet produktSet, List<string> messages)
        {
            // A null result from the article handler counts as a missing article. The cast to
            // object makes this a reference check, so no overloaded == on the returned type is
            // used.
            if ((object)_tryGetArticleHandler.Invoke(produktSet.ArticleLink) == null)
            {
                messages.Add($@"Produktset '{produktSet.Name}': Der DatanormLink '{produktSet.ArticleLink}' existiert nicht.");
            }

            foreach (var produktSetPart in produktSet.ProductSetParts)
            {
                try
                {
                    // The return value is ignored: only a ProduktNotFoundException marks the part
                    // as unresolved, and any other exception propagates out of ValidateSetRegeln.
                    _tryGetProductsHandler.Invoke(produktSetPart.ArticleLink);
                }
                catch (ProduktNotFoundException)
                {
                    messages.Add($@"Produktset '{produktSet.Name}': Der DatanormLink {produktSetPart.ArticleLink.ToDatanormLink()} des Bestandteils '{produktSetPart.Name}' verweis auf einen Artikel, der in keiner VDI-Datei existiert.");
                }
            }
        }

        #endregion Methoden
    }
}
