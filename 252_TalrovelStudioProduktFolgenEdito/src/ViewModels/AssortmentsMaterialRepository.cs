/*
 * Serves articles from the global article repository through the IMaterialRepository interface.
 * Only articles with a price history for at least one of the given assortments are included. The
 * lookup dictionary is built lazily on first access. It is discarded whenever the current
 * assortment changes, because each adapter captures that id when it is created. Manufacturer,
 * image and bitmap members return null, and cache clearing does nothing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Implementation;
using Talrovel.Core.Material.Model;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using IManufacturerRepository = Talrovel.Core.Material.Model.IManufacturerRepository;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    /// <summary>
    /// Adapter zum Laden von Artikel anhand von GlobalArtikel mit beschränkten Sortimenten.
    /// </summary>
    public class AssortmentsMaterialRepository : IMaterialRepository
    {
        private readonly IGlobalArticlesRepository _globalArticlesRepository;
        /// <summary>
        /// Lazily built cache; null means it is rebuilt on the next access.
        /// </summary>
        private IDictionary<ArticleLink, IArticle> _articlesDictionary;
        private string _currrentAssortmentId;

        public AssortmentsMaterialRepository(IGlobalArticlesRepository globalArticlesRepository,
            AssortmentId[] assortmentIds)
        {
            _globalArticlesRepository = globalArticlesRepository;
            AssortmentIds = assortmentIds;
            // With exactly one assortment it is selected right away. With several,
            // CurrrentAssortmentId stays null until set, and adapters built meanwhile carry a null
            // id.
            if (assortmentIds.Length == 1)
            {
                CurrrentAssortmentId = (string)assortmentIds.Single();
            }
        }

        public AssortmentId[] AssortmentIds { get; }

        /// <summary>
        /// Aktuell gesetzte Assortment.
        /// </summary>
        public string CurrrentAssortmentId
        {
            get => _currrentAssortmentId;
            set
            {
                if (_currrentAssortmentId != value)
                {
                    _currrentAssortmentId = value;
                    // Drops the cache because existing adapters hold the old assortment id and
                    // would still report its price history.
                    _articlesDictionary = null;
                }
            }
        }

        public IManufacturerRepository ManufacturerRepository => null;

        /// <summary>
        /// Builds the dictionary on the first read after construction or after an assortment
        /// change.
        /// </summary>
        private IDictionary<ArticleLink, IArticle> ArticlesDictionary => _articlesDictionary ?? (_articlesDictionary = CreateDictionary());

        public void ClearImageCache()
        {
        }

        public IEnumerable<IArticle> GetArticles()
        {
            return ArticlesDictionary.Values;
        }

        public IArticle TryGetArticle(ArticleLink articleLink)
        {
            // Unknown links return null instead of throwing.
            return ArticlesDictionary.TryGetValue(articleLink, out var article) ? article : null;
        }

        public Bitmap TryGetBitmap(ArticleLink articleLink)
        {
            return null;
        }

        public System.Windows.Media.Imaging.BitmapImage TryGetImage(ArticleLink articleLink)
        {
            return null;
        }

        public LazyBitmap TryGetLazyBitmap(ArticleLink articleLink)
        {
            return null;
        }

        private IArticle Convert(IGlobalArticle globalArticle)
        {
            return new ArticleAdapter(globalArticle, CurrrentAssortmentId);
        }

        private IDictionary<ArticleLink, IArticle> CreateDictionary()
        {
            var dictionary = new Dictionary<ArticleLink, IArticle>();
            // Keeps a global article when any key of its price histories, wrapped as AssortmentId,
            // is one of AssortmentIds; each kept article is then wrapped with the current
            // assortment id.
            foreach (var article in _globalArticlesRepository.GetArticles(article =>
                             article.PriceHistories.Histories.Any(h => AssortmentIds.Contains(new AssortmentId(h.Key))))
                         .Select(Convert).ToArray())
            {
                // Duplicate links keep the first article and drop later ones, so Add never throws;
                // two global articles sharing one ArticleLink yield one entry.
                if (!dictionary.ContainsKey(article.ArticleLink))
                {
                    dictionary.Add(article.ArticleLink, article);
                }
            }

            return dictionary;
        }
    }
}
