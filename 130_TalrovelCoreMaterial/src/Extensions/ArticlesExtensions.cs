/*
 * Builds article page addresses from a manufacturer id, an article id and an assortment under a
 * configurable host, which gains a language segment. Both public builders share one helper that
 * differs only in the path segment, and the shared ClientInfoProvider supplies the client name and
 * version as query values.
 */
using System;
using System.Globalization;
using Talrovel.Core.Material.Implementation;

namespace Talrovel.Core.Material.Extensions
{
    public static class ArticlesExtensions
    {
        private static readonly ClientInfoProvider _clientInfoProvider = new ClientInfoProvider();

        public static string TryGetRalmeriaArticlesUrl(string manufacturerId, string articleId, string assortment)
        {
            return TryGetRalmeriaArticleUrlHelper(manufacturerId, articleId, assortment, "articles");
        }

        public static string TryGetRalmeriaArticleUrl(string manufacturerId, string articleId, string assortment)
        {
            return TryGetRalmeriaArticleUrlHelper(manufacturerId, articleId, assortment);
        }

        private static string TryGetRalmeriaArticleUrlHelper(string manufacturerId, string articleId, string assortment, string article = "article")
        {
            // Only the two ids are checked; blank or whitespace in either gives null.
            if (string.IsNullOrWhiteSpace(manufacturerId) || string.IsNullOrWhiteSpace(articleId))
            {
                return null;
            }

            manufacturerId = manufacturerId.ToLower();
            var cln = Uri.EscapeDataString(_clientInfoProvider.ClientName);
            var clv = Uri.EscapeDataString(_clientInfoProvider.ClientVersion);

            // E.g. ABC, 12 3 and S give host +
            // article/abc/12%203/S?canChangeLanguage=0&cln=...&clv=..., with the manufacturer id
            // lowercased under the current culture.
            return RalmeriaHost + article + "/" + Uri.EscapeDataString(manufacturerId) + "/" + Uri.EscapeDataString(articleId) +
                   "/" + Uri.EscapeDataString(assortment) + "?canChangeLanguage=0&cln=" + cln + 
                   "&clv=" + clv;
        }




        public static string RalmeriaHost
        {
            get
            {
                var host = Properties.Settings.Default.RalmeriaHost;

                //FallBack
                if (string.IsNullOrEmpty(host))
                {
                    host = "https://www.productdata.example/";
                }

                if (!host.EndsWith("/"))
                {
                    host = host + "/";
                }

                // A language segment is appended unless the host ends in /de/ or /en/ or contains
                // /localhost; with a French UI culture, a host ending in /shop/ becomes one ending
                // in /shop/fr/.
                if (!host.EndsWith("/de/")
                    && !host.EndsWith("/en/"))
                {
                    if (!host.Contains("/localhost"))
                    {
                        var selectedLanuage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
                        host = host + selectedLanuage + "/";
                    }
                }

                return host;
            }
        }
    }
}
