/*
 * Joins a base address with escaped manufacturer and order-number segments, downloads the bytes
 * synchronously and wraps them as a BinaryImage. Get relies on TryDownloadFile returning null when
 * the web request fails.
 */
using System;
using Talrovel.Common.ImageRepository.Contracts;
using System.Diagnostics;
using System.Net;

namespace Talrovel.Revit.Ralmeria.Services
{
    public class TestImageDownloadService : IReadableImageRepository
    {
        private readonly Uri _sourceUrl;

        public TestImageDownloadService(Uri sourceUrl)
        {
            _sourceUrl = sourceUrl;
        }

        public byte[] TryDownloadFile(string manufacturer, string orderNumber)
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    // The base address is joined as text, so it must end with a slash. Escaping
                    // keeps a slash or space inside one segment.
                    var downloadUrl = $@"{_sourceUrl}{Uri.EscapeDataString(manufacturer)}/{Uri.EscapeDataString(orderNumber)}";
                    Trace.TraceInformation($"ImageDownloadService: Das Image mit der URI '{downloadUrl}' wurde angefordert.");
                    return webClient.DownloadData(downloadUrl);
                }
            }
            catch (System.Net.WebException e)
            {
                // Only web errors become a logged null. Other exceptions, such as a null argument,
                // propagate to the caller.
                Trace.TraceError(e.Message);
                return null;
            }
        }

        public BinaryImage Get(ArticleLink articleLink)
        {
            var imageData = TryDownloadFile(articleLink.ManufacturerId, articleLink.ArticleNumber);
            if (imageData == null)
                return null;
            return new BinaryImage(imageData);
        }
    }
}
