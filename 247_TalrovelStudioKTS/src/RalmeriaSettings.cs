/*
 * Builds the product-portal URLs from user settings and falls back to built-in hosts when a
 * setting is empty. Every property is computed on each read, so changes to the settings, the data
 * language or the active assortment appear in the next URL. Frontend URLs always end in a slash
 * followed by a language segment. Every portal link carries the client name and the build number
 * from this assembly's file version. RalmeriaConfiguration bundles the current values for callers that
 * need them together.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using Talrovel.Common.Installation;

namespace Talrovel.Studio.KTS
{
    public static class RalmeriaSettings
    {
        private static string DefaultFrontendUrl => Settings.Default.RalmeriaHost;

        private static string DefaultBackendUrl => Settings.Default.RalmeriaBackendUrl;

        public static string RalmeriaFrontend => GetLanguageDependentFrontendUrl(DefaultFrontendUrl);

        /// <summary>
        /// The search URL is the frontend, then "search", then the client info, then fixed query
        /// parameters and the active assortment id as si. UrlClientInfo opens the query with '?',
        /// so every later part joins with '&amp;'.
        /// </summary>
        public static string RalmeriaSearchUrl => RalmeriaSearchWithClientInfo + "&pg=1&ps=10&tosa=1&sm=1" + "&si=" + ActiveAssortmentId + "&IsValid=1&IsLanguageSupported=1";

        public static string UrlClientInfo => "?cln=Kts&clv=" + Version;

        /// <summary>
        /// Takes the fourth dot-separated part of the assembly's file version, so 5.2.1.1234 gives
        /// 1234.
        /// </summary>
        public static string Version => FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion.Split(new[] { '.' })[3];

        public static string RalmeriaSearchWithClientInfo => RalmeriaFrontend + "search" + UrlClientInfo;

        public static string GetLanguageDependentFrontendUrl(string ralmeriaHost)
        {
            var url = ralmeriaHost;
            if (string.IsNullOrEmpty(url))
            {
                url = "https://www.productportal.example/";
            }
            if (!url.EndsWith("/"))
            {
                url += "/";
            }

            // The language segment is added unless the URL already ends in /de/ or /en/ or
            // contains /localhost. For example, a host with DataLanguage "fr" becomes host +
            // "fr/", while a host already ending in /en/ is kept as is.
            if (!url.EndsWith("/de/") && !url.EndsWith("/en/") && !url.Contains("/localhost"))
            {
                var languagePart = ActiveDataLanguage;
                url = url + languagePart + "/";
            }
            return url;
        }

        public static string TryGetRalmeriaArticleUrl(string manufacturerId, string articleId, bool showArticleOnlyPage = false)
        {
            // This is a constant, so every article URL ends with canChangeLanguage=0.
            const bool canChangeLanguage = false;

            // Returns null instead of a URL when either id is null, empty or whitespace.
            if (string.IsNullOrWhiteSpace(manufacturerId) || string.IsNullOrWhiteSpace(articleId))
            {
                return null;
            }

            // Only the manufacturer id is lower-cased; the article id keeps its case, and all
            // three path segments are escaped.
            manufacturerId = manufacturerId.ToLower();
            var articlesOrArticlePath = showArticleOnlyPage ? "article" : "articles";

            return RalmeriaFrontend + articlesOrArticlePath + "/" + Uri.EscapeDataString(manufacturerId) + "/" + Uri.EscapeDataString(articleId) + "/" + Uri.EscapeDataString(ActiveAssortmentId) + UrlClientInfo + $"&canChangeLanguage={(canChangeLanguage ? 1 : 0)}";
        }

        public static string RalmeriaBackend
        {
            get
            {
                var url = DefaultBackendUrl;
                if (string.IsNullOrEmpty(url))
                {
                    url = "https://backend.productportal.example/";
                }
                if (!url.EndsWith("/"))
                {
                    url += "/";
                }
                return url;
            }
        }

        public static string ActiveAssortmentId
        {
            get
            {
                return ApplicationAssortment.Instance.AssortmentId.Value;
            }
        }

        public static string ActiveDataLanguage
        {
            get
            {
                // An empty setting falls back to the two-letter name of the current UI culture.
                var dataLanguage = Settings.Default.DataLanguage;
                if (string.IsNullOrEmpty(dataLanguage))
                {
                    dataLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                }
                return dataLanguage;
            }
        }

        public static string ImageRepositoryPath
        {
            get
            {
                return Path.Combine(AppDataPath, "Talrovel", "Images");
            }
        }

        public static string AppDataPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
        }

        public static string ImageSourceUrl => Settings.Default.ImageSourceUrl;

        public static RalmeriaConfiguration RalmeriaConfiguration => new RalmeriaConfiguration(
          RalmeriaSearchUrl,
          RalmeriaBackend,
          ImageSourceUrl,
          ImageRepositoryPath);
    }
}
