/*
 * Wraps a material article, resolves its price once when constructed and refuses to exist without
 * one, while the texts and Datanorm link are read from the wrapped article on every access.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.KTS.Contracts;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Extensions;

namespace Talrovel.KTS.Material.Implementation
{
    /// <summary>
    ///     Enthält die relevanten Informationen eines Artikels.
    /// </summary>
    internal class KtsArticle : IKtsArticle
    {
        private readonly IArticle _article;

        public KtsArticle(IArticle article)
        {
            _article = article;
            // A null anywhere in this chain (article, price history, dictionary or price) ends as
            // null, which the check below turns into an exception.
            var preis = _article?.PriceHistory?.ToReadOnlyDictionary()?.TryGetPrice();

            if (preis is null)
            {
                throw new ArgumentNullException("Preis", $"Die Frischwasserstation '{_article?.ArticleLink}' hat keinen Preis. Der wird für die Kostenermittlung der Gerätekombination benötigt.");
            }

            Price = Convert.ToDouble(preis);
        }

        public string ShortText1 => _article.ShortText1;

        public string ShortText2 => _article.ShortText2;

        /// <summary>
        /// A new link is built on each access from the article's manufacturer id and article
        /// number.
        /// </summary>
        public DatanormLink DatanormLink => new DatanormLink(_article.ArticleLink.ManufacturerId, _article.ArticleLink.ArticleNumber);

        public double Price { get; }
    }
}
