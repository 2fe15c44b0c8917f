/*
 * Loads product pictures and manufacturer logos for a list of product records and pairs each
 * record with its logo and picture. One shared instance is created lazily under a lock, and it can
 * be torn down and recreated. Product pictures come from an image cache keyed by manufacturer id
 * and article number. They are decoded into frozen bitmaps one record at a time and then matched
 * back to the records by position. Logos are kept per instance in a dictionary keyed by URL.
 */
using Talrovel.Common.ImageRepository;
using Talrovel.Common.ImageRepository.Contracts;
using Talrovel.ralmeria.Export.Contracts;
using Talrovel.Revit.Ralmeria.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Talrovel.Revit.Ralmeria.Services
{
    internal class ProductDetailsProvider : IDisposable
    {
        private static readonly object Locker = new object();
        private static ProductDetailsProvider _productDetailsProvider;

        private static string ImageSourceServer => Properties.Settings.Default.ImageSourceServer;

        private readonly IReadableImageRepository _imageCache;
        private CsvImageRepository _csvImageRepository;

        public static ProductDetailsProvider Singleton
        {
            get
            {
                lock (Locker)
                {
                    // The instance is created on first access. Once DisposeSingleton clears the
                    // field, the next access builds a fresh one.
                    return _productDetailsProvider ?? (_productDetailsProvider = new ProductDetailsProvider());
                }
            }
        }

        public static void DisposeSingleton()
        {
            lock (Locker)
            {
                if (_productDetailsProvider != null)
                {
                    _productDetailsProvider.Dispose();
                    _productDetailsProvider = null;
                }
            }
        }


        private readonly Dictionary<string, BitmapImage> _cachedManufacturerLogos = new Dictionary<string, BitmapImage>();

        private readonly BitmapImage _keineProduktInfoBild;

        public ProductDetailsProvider()
        {
            _csvImageRepository = new CsvImageRepository(string.Empty);

            // Product pictures are looked up through this cache, which combines the CSV repository
            // with a download service for the configured image server.
            _imageCache = new CachedImageRepository(
                _csvImageRepository,
                new ImageDownloadService(new Uri(ImageSourceServer)));

            _keineProduktInfoBild = new BitmapImage(new Uri($@"pack://application:,,,/{GetType().Assembly.GetName().Name};component/Images/KeineProduktInfoVorhanden.png", UriKind.RelativeOrAbsolute));
        }

      
        private ImageSource TryGetManufacturerLogo(string manufacturerUrl)
        {
            if (string.IsNullOrEmpty(manufacturerUrl))
            {
                return null;
            }

            // Each URL becomes a BitmapImage once per instance, and later calls with the same URL
            // return that same object.
            if(_cachedManufacturerLogos.TryGetValue(manufacturerUrl, out var bitmapImage))
            {
                return bitmapImage;
            }

            bitmapImage = new BitmapImage(new Uri(manufacturerUrl));
               
            _cachedManufacturerLogos[manufacturerUrl] = bitmapImage;

            return bitmapImage;
        }

        public async Task<IEnumerable<ManufacturerAndProductImage>> GetProductDetailsAsync(IEnumerable<ProductData> articles)
        {
            // The records are materialized once, so the link array and the later index loop see
            // the same records in the same order.
            var articlesArray = articles as ProductData[] ?? articles.ToArray();

            var articleLinks = articlesArray
                .Select(a => a.ProductLink)
                .ToArray();

            // productImages[i] belongs to articlesArray[i], and CreateProductsInformation relies
            // on this alignment.
            var productImages = (await GetProductImagesAsync(articleLinks)).ToArray();
            
            return CreateProductsInformation(articlesArray, productImages);
        }

        private async Task<IEnumerable<ImageSource>> GetProductImagesAsync(IEnumerable<ProductLink> articleLinks)
        {
            var images = new List<ImageSource>();

            foreach (var articleLink in articleLinks)
            {
                ImageSource image = null;

                try
                {
                    // Each lookup runs as its own task and is awaited before the next one starts,
                    // so pictures are fetched one at a time.
                    var imageTask = new Task<ImageSource>(() => TryGetImage(articleLink));

                    imageTask.Start();

                    image = await imageTask;
                }
                catch (Exception)
                {
                }

                // A failed or empty lookup still adds null, which keeps the list the same length
                // and order as the links.
                images.Add(image);
                image = null;
            }
            
            return images;
        }

        private BitmapImage TryGetImage(ProductLink articleLink)
        {
            var binaryImage = TryGetBinaryImage(articleLink);

            if (binaryImage == null)
            {
                return null;
            }

            using (var stream = new System.IO.MemoryStream(binaryImage.Bytes))
            {
                var bitmap = new BitmapImage();

                bitmap.BeginInit();
                bitmap.StreamSource = stream;
                // OnLoad decodes all bytes during EndInit, so the MemoryStream can be disposed
                // when the using block ends.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.EndInit();
                // Freezing lets a bitmap built on a task thread be used from another thread.
                bitmap.Freeze();

                return bitmap;
            }
        }

        private BinaryImage TryGetBinaryImage(ProductLink articleLink)
        {
            if (articleLink == null)
            {
                return null;
            }

            return _imageCache.Get(new ArticleLink(articleLink.ManufacturerId, articleLink.ArticleNumber));
        }

        private IEnumerable<ManufacturerAndProductImage> CreateProductsInformation(IReadOnlyList<ProductData> articles, IReadOnlyList<ImageSource> productImages)
        {
            var productsData = new List<ManufacturerAndProductImage>();

            for (var i = 0; i < articles.Count; i++)
            {
                var article = articles[i];
                var articleLink = article.ProductLink;
                var manufacturerLogo = TryGetManufacturerLogo(article.ManufacturerUrl);
                ImageSource productImage;

                // A record without an ImageUrl gets the resource image loaded in the constructor,
                // even if a picture was fetched. Otherwise it gets the fetched entry, which may be
                // null. For example, with [A without ImageUrl, B with one], A gets the resource
                // image and B gets productImages[1].
                if (article.ImageUrl == null)
                {
                    productImage = _keineProduktInfoBild;
                }
                else
                {
                    productImage = productImages[i];
                }

                productsData.Add(new ManufacturerAndProductImage(articleLink, manufacturerLogo, productImage));
            }

            return productsData;
        }

        public void Dispose()
        {
            // Only the CSV repository is released, and clearing the field makes a second Dispose
            // do nothing.
            if (_csvImageRepository != null)
            {
                _csvImageRepository.Dispose();
                _csvImageRepository = null;
            }
        }
    }
}
