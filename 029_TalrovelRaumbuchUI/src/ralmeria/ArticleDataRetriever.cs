/*
 * Wraps the generated ArticleApi client and fetches article data for a list of manufacturer and
 * article-number links. A single shared instance is created on first access to Instance, using the
 * static BackendUrl, which must be set before that. Later changes to BackendUrl do not reach the
 * instance that already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.ralmeria.wrapper.Api;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;
using Article = Talrovel.ralmeria.wrapper.Model.Article;

namespace Talrovel.Raumbuch.UI.ralmeria;

public class ArticleDataRetriever
{
    // Tut! nicht! so!!!
    public static string? BackendUrl { private get; set; }

    private readonly ArticleApi _articleApi;

    private static ArticleDataRetriever? _instance;

    public static ArticleDataRetriever Instance
    {
        get
        {
            return _instance ??= new ArticleDataRetriever(BackendUrl!);
        }
    }

    /// <summary>
    /// Throws for a null or empty URL, which is what Instance passes if BackendUrl was never set.
    /// </summary>
    public ArticleDataRetriever(string backEndUrl)
    {
        if (string.IsNullOrEmpty(backEndUrl))
        {
            throw new ArgumentNullException(nameof(backEndUrl));;
        }

        var config = new Configuration
        {
            BasePath = backEndUrl
        };

        _articleApi = new ArticleApi(config);
    }

    /// <summary>
    /// Sends all links in one request with locale id de and returns the result as a fully built
    /// list.
    /// </summary>
    public IEnumerable<Article> GetArticles(IEnumerable<ArticleLink> articleLinks)
    {
        var articles =
            _articleApi.ApiV10ArticleArticlesByLinksPost(localeId: "de",
                articleLink: articleLinks.ToList()).ToList();

        return articles;
    }

    /// <summary>
    /// Sets the backend URL and runs one lookup through the shared instance; calling this before
    /// any other code fixes the shared instance to this URL.
    /// </summary>
    public static void Test()
    {
        var hostName = "https://backend.ralmeria.de/";

        BackendUrl = hostName;

        var articleLinks =
            new List<ArticleLink>(new[] {new ArticleLink("telviro", "1732G01500")});

        var articles = Instance.GetArticles(articleLinks).ToArray();
        
    }
}
