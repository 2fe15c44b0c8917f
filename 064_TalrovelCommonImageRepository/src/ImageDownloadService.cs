using System;
using System.Diagnostics;
using System.Net;
using Talrovel.Common.ImageRepository.Contracts;

namespace Talrovel.Common.ImageRepository
{
    /// <summary>
    /// Downloads the image of an article from "{sourceUrl}{manufacturer}/{articleNumber}". Both
    /// segments are escaped, and the address is built inside a <see cref="DirtyDontUnescapeUriSection"/>
    /// so that an escaped slash in an article number stays part of its segment.
    /// </summary>
    public class ImageDownloadService : IReadableImageRepository
    {
        private readonly Uri _sourceUrl;

        public ImageDownloadService(Uri sourceUrl)
        {
            _sourceUrl = sourceUrl;
        }

        /// <summary>
        /// Returns null when the web request fails.
        /// </summary>
        public byte[] TryDownloadFile(string manufacturer, string orderNumber)
        {
            try
            {
                using (new DirtyDontUnescapeUriSection())
                using (var webClient = new WebClient())
                {
                    var downloadUrl = new Uri($"{_sourceUrl}{Uri.EscapeDataString(manufacturer)}/{Uri.EscapeDataString(orderNumber)}");
                    Trace.TraceInformation($"ImageDownloadService: Das Image mit der URI '{downloadUrl}' wurde angefordert.");
                    return webClient.DownloadData(downloadUrl);
                }
            }
            catch (WebException e)
            {
                Trace.TraceError(e.Message);
                return null;
            }
        }

        public BinaryImage Get(ArticleLink articleLink)
        {
            var imageData = TryDownloadFile(articleLink.ManufacturerId, articleLink.ArticleNumber);
            return imageData == null ? null : new BinaryImage(imageData);
        }
    }
}
