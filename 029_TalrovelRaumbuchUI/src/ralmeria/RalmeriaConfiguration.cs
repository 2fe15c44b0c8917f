/*
 * Holds four settings given at construction, which stay read-only afterwards;
 * RaumAusstattungViewModel.Init uses the backend URL for article lookups and the image URL and
 * path for product pictures.
 */
namespace Talrovel.Raumbuch.UI.ralmeria;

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
