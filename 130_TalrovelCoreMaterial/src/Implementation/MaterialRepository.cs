/*
 * Serves the articles of one assortment and their images. The constructor builds the article
 * source chain and starts a background task that fills a dictionary keyed by ArticleLink; both
 * article getters read it through ArticlesDictionary, which waits for that task. Loading reads
 * persisted articles, adds commodity groups and, if requested, article relations, then translates
 * them when language data for the UI language exists. Images come from a cached repository over a
 * CSV image repository and a download service, independent of the article load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Talrovel.Common;
using Talrovel.Common.ImageRepository;
using Talrovel.Common.ImageRepository.Contracts;
using Talrovel.Common.Services;
using Talrovel.Common.Utilities;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Implementation;
using Talrovel.Material.Articles.Persistence;
using Talrovel.Material.Articles.Persistence.Extensions;
using Talrovel.Material.Articles.Persistence.Repositories;
using Talrovel.Material.Articles.Persistence.Services;
using ArticleLink = Talrovel.Material.Articles.Contract.Model.ArticleLink;
using CachedImageRepository = Talrovel.Common.ImageRepository.CachedImageRepository;
using ImageDownloadService = Talrovel.Common.ImageRepository.ImageDownloadService;
using IManufacturerRepository = Talrovel.Core.Material.Model.IManufacturerRepository;

namespace Talrovel.Core.Material.Implementation
{
    public class MaterialRepository : IMaterialRepository, IDisposable
    {
        #region Fields

        /// <summary>
        /// Per instance, so each instance translates with its own manufacturer list in Translate.
        /// </summary>
        private readonly IManufacturerRepository _manufacturerRepository;
        /// <summary>
        /// Kept apart from _imageRepository because ClearImageCache and Dispose act on it directly;
        /// the cached repository reads through it.
        /// </summary>
        private readonly CsvImageRepository _csvImageRepository;
        /// <summary>
        /// Combines the CSV repository with downloads from the ImageSourceUrl setting; every image
        /// getter reads through it.
        /// </summary>
        private readonly Talrovel.Common.ImageRepository.Contracts.IReadableImageRepository _imageRepository;
        /// <summary>
        /// Null until the background task assigns it; read only through ArticlesDictionary.
        /// </summary>
        private IDictionary<ArticleLink, IArticle> _articlesDictionary;
        private readonly Task _getArticlesTask;

        #endregion

        #region Construction

        /// <summary>
        /// Returns while articles are still loading; without a manufacturerRepository, one is
        /// created for materialPath and the assortment, and computeSuccessors switches on article
        /// relations in Load.
        /// </summary>
        public MaterialRepository(string materialPath, string imageRepositoryPath, AssortmentId assortmentId, IManufacturerRepository manufacturerRepository = null, bool computeSuccessors = false)
        {
            // Must be assigned before the background task starts, because Translate reads this
            // field while loading.
            _manufacturerRepository = manufacturerRepository ?? new ManufacturerRepository(materialPath, assortmentId);
            CurrrentAssortmentId = assortmentId;

            var articlesRepository = CreateArticlesRepository(materialPath, assortmentId, computeSuccessors);

            _csvImageRepository = new CsvImageRepository(imageRepositoryPath);
            _imageRepository = new CachedImageRepository(_csvImageRepository, new ImageDownloadService(new Uri(Properties.Settings.Default.ImageSourceUrl)));

            // An exception that escapes the task is stored in it and rethrown, wrapped in an
            // AggregateException, by the Wait in ArticlesDictionary.
            _getArticlesTask = new Task(() => InitArticlesDictionary(articlesRepository));
            _getArticlesTask.Start();
        }

        private void InitArticlesDictionary(IArticlesRepository articlesRepository)
        {
            PerformanceLogger.Log("Artikel laden", () =>
            {
                // The filter accepts every article; ToDictionary throws if two articles share an
                // ArticleLink, which leaves the field null.
                _articlesDictionary = articlesRepository.GetArticles(_ => true).ToDictionary(a => a.ArticleLink, a => a);
            }, () =>
            {
                var count = _articlesDictionary.Count;
                return $"{count} Artikel geladen";
            });
        }

        #endregion

        #region Properties

        public string CurrrentAssortmentId { get; }

        public IManufacturerRepository ManufacturerRepository => _manufacturerRepository;

        /// <summary>
        /// The first access blocks on Wait until loading ends, and later accesses find the field
        /// set. If the field stays null after loading, each access calls Wait again on the finished
        /// task.
        /// </summary>
        private IDictionary<ArticleLink, IArticle> ArticlesDictionary
        {
            get { 
                if (_articlesDictionary == null)
                {
                    if(_getArticlesTask == null)
                    {
                        throw new InvalidOperationException("'MaterialRepository' wurde noch nicht initialisiert.");
                    }
                    _getArticlesTask.Wait();
                }
                return _articlesDictionary;
            }
        }

        #endregion

        #region Methods

        public void ClearImageCache()
        {
            _csvImageRepository.Clear();
        }

        /// <summary>
        /// Only the CSV repository is disposed.
        /// </summary>
        public void Dispose()
        {
            _csvImageRepository?.Dispose();
        }

        public IEnumerable<IArticle> GetArticles() => ArticlesDictionary.Values;

        /// <summary>
        /// Null when no article has this link.
        /// </summary>
        public IArticle TryGetArticle(ArticleLink articleLink)
        {
            return ArticlesDictionary.TryGetValue(articleLink, out var article)
                ? article
                : null;
        }

        /// <summary>
        /// Image lookups do not wait for the article load; a missing image gives null.
        /// </summary>
        public Bitmap TryGetBitmap(ArticleLink articleLink)
        {
            return ConvertBinaryImageToBitmap(_imageRepository.Get(ConvertArticleLink(articleLink)));
        }

        /// <summary>
        /// No image is fetched here; the LazyBitmap gets the repository and the converted link.
        /// </summary>
        public LazyBitmap TryGetLazyBitmap(ArticleLink articleLink)
        {
            return new LazyBitmap(_imageRepository, ConvertArticleLink(articleLink));
        }

        public BitmapImage TryGetImage(ArticleLink articleLink)
        {
            return ConvertBinaryImageToBitmapImage(_imageRepository.Get(new Talrovel.Common.ImageRepository.Contracts.ArticleLink(articleLink.ManufacturerId, articleLink.ArticleNumber)));
        }

        private static Bitmap ConvertBinaryImageToBitmap(BinaryImage binaryImage)
        {
            if(binaryImage == null)
            {
                return null;
            }

            // The stream is left open, because GDI+ Bitmaps created from a stream expect it to
            // stay open for the bitmap's lifetime.
            var memoryStream = new MemoryStream(binaryImage.Bytes);
            return new Bitmap(memoryStream);
        }

        /// <summary>
        /// Articles are read from the folder named data inside materialDataPath, and the outer
        /// wrapper receives assortmentId.
        /// </summary>
        private IArticlesRepository CreateArticlesRepository(string materialDataPath,AssortmentId assortmentId, bool computeSuccessors)
        {
            var dataPath = Path.Combine(materialDataPath, "data");
            return new AssortmentArticlesRepository(
                new AsyncArticlesRepository(() => Load(dataPath, computeSuccessors)), 
                assortmentId);
        }

        /// <summary>
        /// Runs the whole article load: persisted articles with commodity groups, optional
        /// relations, an in-memory repository over the materialized array, then translation.
        /// </summary>
        private IGlobalArticlesRepository Load(string dataPath, bool computeSuccessors)
        {
            var articles = ArticlePersistence.LoadArticles(dataPath)
                .WithCommodityGroups(new CommodityGroupRepository(dataPath));

            if(computeSuccessors)
            {
                // Relations use a manufacturer list read from the manufacturer CSV in the parent
                // of dataPath, which is materialDataPath. This is not the injected
                // _manufacturerRepository that Translate uses.
                var manufacturerIdRepo = new ManufacturerIdRepository(ManufacturerDataUtils.Read(ManufacturerDataUtils.GetManufacturerCsvFilePath(Path.Combine(dataPath, ".."))));

                articles = articles.WithArticleRelationsArticles(new ArticleRelationsRepository(dataPath, manufacturerIdRepo));
            }
            
            // ToArray materializes every article at this point; Cast throws if one is not an
            // IGlobalArticle.
            var globalArticlesRepos = new InMemoryGlobalArticlesRepository(articles.Cast<IGlobalArticle>().ToArray());
            return Translate(dataPath, globalArticlesRepos);
        }

        private IGlobalArticlesRepository Translate(string dataPath, IGlobalArticlesRepository articlesRepository)
        {
            // Prefers the process-wide default UI culture when one is set, since Load can run off
            // the caller's thread; otherwise the current thread's UI culture is used.
            var language = new LanguageId(System.Globalization.CultureInfo.DefaultThreadCurrentUICulture?
                .TwoLetterISOLanguageName
                .ToLowerInvariant() ?? System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant());

            // de is added unless already present: a fr UI gives fr and de, a de UI gives just de.
            var languages = new List<LanguageId>() { language };

            if (!languages.Contains(new("de")))
                languages.Add(new LanguageId("de"));

            var manufacturerIdRepo = new ManufacturerIdRepository(_manufacturerRepository.GetManufacturers());
            var languageDataRepos = new ArticleLanguageDataRepositories(dataPath, languages, manufacturerIdRepo);

            // Without language data for the chosen language, the untranslated repository is
            // returned. Otherwise a translated repository over all listed languages is built, and
            // the one for the chosen language is returned.
            return languageDataRepos.TryGetLanguageData(language) == null
                ? articlesRepository
                : TranslatedGlobalArticlesRepositories.Create(languages, articlesRepository, languageDataRepos).Get(language);
        }

        private Talrovel.Common.ImageRepository.Contracts.ArticleLink ConvertArticleLink(ArticleLink al)
        {
            return new Talrovel.Common.ImageRepository.Contracts.ArticleLink(al.ManufacturerId, al.ArticleNumber);
        }

        private BitmapImage ConvertBinaryImageToBitmapImage(Talrovel.Common.ImageRepository.Contracts.BinaryImage binaryImage)
        {
            if(binaryImage == null)
            {
                return null;
            }
            using var memoryStream = new MemoryStream(binaryImage.Bytes);
            var bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = memoryStream;
            // OnLoad decodes the whole image in EndInit, so the image no longer needs the stream
            // that the using declaration disposes on return; Freeze makes it immutable so other
            // threads may use it.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.EndInit();
            bitmapImage.Freeze();

            return bitmapImage;
        }

        #endregion
    }
}
