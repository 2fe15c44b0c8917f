/*
 * Holds the product-portal search URL, backend URL, image source URL and local image folder. All
 * four values are set once through the constructor. RalmeriaSettings.RalmeriaConfiguration builds a fresh
 * instance from the current settings.
 */
namespace Talrovel.Studio.KTS
{
    public class RalmeriaConfiguration
    {
        public RalmeriaConfiguration(string ralmeriaSearchUrl, string ralmeriaBackendUrl, string imageSourceUrl, string imageRepositoryPath)
        {
            RalmeriaSearchUrl = ralmeriaSearchUrl;
            RalmeriaBackendUrl = ralmeriaBackendUrl;
            ImageSourceUrl = imageSourceUrl;
            ImageRepositoryPath = imageRepositoryPath;
        }

        public string RalmeriaSearchUrl { get; }

        public string RalmeriaBackendUrl { get; }

        public string ImageSourceUrl { get; }

        public string ImageRepositoryPath { get; }
    }
}
