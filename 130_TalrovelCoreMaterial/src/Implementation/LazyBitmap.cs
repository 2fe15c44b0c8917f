/*
 * The repository is queried at most once per instance. The decoded image is frozen, so it can be
 * used from threads other than the one that loaded it.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;
using Talrovel.Common.ImageRepository.Contracts;

namespace Talrovel.Core.Material.Implementation
{
    /// <summary>
    /// An article image that is fetched from the image repository on first access; null when the
    /// repository has none.
    /// </summary>
    public class LazyBitmap
    {
        private readonly Lazy<BitmapImage> _bitmapImage;

        public LazyBitmap(IReadableImageRepository imageRepository, ArticleLink articleLink)
        {
            // Lazy's default mode runs the load once even under concurrent access; an exception
            // thrown by Get is cached and rethrown on every later access.
            _bitmapImage = new Lazy<BitmapImage>(() => Load(imageRepository.Get(articleLink)));
        }

        public BitmapImage BitmapImage => _bitmapImage.Value;

        private static BitmapImage Load(BinaryImage binaryImage)
        {
            if (binaryImage == null)
            {
                return null;
            }

            using var memoryStream = new MemoryStream(binaryImage.Bytes);
            var bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = memoryStream;
            // OnLoad decodes the whole image during EndInit, so the stream can be disposed when
            // Load returns.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.EndInit();
            bitmapImage.Freeze();
            return bitmapImage;
        }
    }
}
