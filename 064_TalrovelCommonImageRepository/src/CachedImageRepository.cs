using Talrovel.Common.ImageRepository.Contracts;

namespace Talrovel.Common.ImageRepository
{
    /// <summary>
    /// Reads an image from the local repository first; a missing image is fetched from the source
    /// and stored in the local repository, so later reads are served locally.
    /// </summary>
    public class CachedImageRepository : IReadableImageRepository
    {
        private readonly CsvImageRepository _cache;
        private readonly IReadableImageRepository _source;

        public CachedImageRepository(CsvImageRepository cache, IReadableImageRepository source)
        {
            _cache = cache;
            _source = source;
        }

        public BinaryImage Get(ArticleLink articleLink)
        {
            var image = _cache.Get(articleLink);
            if (image != null)
                return image;

            image = _source.Get(articleLink);
            if (image != null)
                _cache.Put(image, articleLink);
            return image;
        }
    }
}
