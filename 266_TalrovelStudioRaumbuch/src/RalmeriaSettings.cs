/*
 * Builds the addresses the plugin uses for the online product catalogue. Backend and frontend base
 * URLs come from application settings, with built-in fallbacks, and the frontend gets a language
 * segment. A query string names the client program and its version, and the active assortment id
 * is added. Static members reread the settings on each access, while the instance members add the
 * assortment and bundle the values into a RalmeriaConfiguration. Every base URL is returned with a
 * trailing slash, so path segments can be appended to it directly.
 */
using System;
using System.Globalization;
using System.IO;
using Talrovel.Common.Installation;
using Talrovel.Raumbuch.UI.ralmeria;

namespace Talrovel.Studio.Raumbuch
{
    public class RalmeriaSettings
    {
        /// <summary>
        /// Falls back to the two-letter code of the current UI culture when no data language is
        /// configured, so a German UI with an empty setting gives "de".
        /// </summary>
        public static string ActiveDataLanguage
        {
            get
            {
                string activeDataLanguage = Properties.Settings.Default.RalmeriaDataLanguage;
                if (string.IsNullOrEmpty(activeDataLanguage))
                {
                    activeDataLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                }
                return activeDataLanguage;
            }
        }

        public static string AppDataPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); }
        }

        /// <summary>
        /// Image cache folder below the user's roaming application data directory.
        /// </summary>
        public static string ImageRepositoryPath
        {
            get
            {
                return Path.Combine(AppDataPath, "Talrovel", "Images");
            }
        }

        public static string ImageSourceUrl
        {
            get { return Properties.Settings.Default.ImageSourceUrl; }
        }

        /// <summary>
        /// An empty setting uses the built-in backend, and a missing trailing slash is added, so
        /// relative paths can always be appended to the result.
        /// </summary>
        public static string RalmeriaBackend
        {
            get
            {
                string backend = DefaultBackendUrl;
                if (string.IsNullOrEmpty(backend))
                {
                    backend = "https://backend.ralmeria.de/";
                }
                if (!backend.EndsWith("/"))
                {
                    backend += "/";
                }
                return backend;
            }
        }

        public static string RalmeriaFrontend
        {
            get { return GetLanguageDependentFrontendUrl(DefaultFrontendUrl); }
        }

        /// <summary>
        /// Relies on RalmeriaFrontend ending in a slash, which GetLanguageDependentFrontendUrl
        /// guarantees, so "search" becomes its own path segment.
        /// </summary>
        public static string RalmeriaSearchWithClientInfo
        {
            get { return RalmeriaFrontend + "search" + UrlClientInfo; }
        }

        /// <summary>
        /// Starts with "?", so it must be the first query part after a path, and callers append
        /// further parameters with "&amp;". Client name and version are URL-escaped.
        /// </summary>
        public static string UrlClientInfo
        {
            get
            {
                string cn = Uri.EscapeDataString(ClientInfoProvider.ClientName);
                string cv = Uri.EscapeDataString(ClientInfoProvider.ClientVersion);
                return "?cln=Raumbuch" + cn + "&clv=" + cv;
            }
        }

        public string ActiveAssortmentId
        {
            get { return ApplicationAssortment.Instance.AssortmentId.Value; }
        }

        public RalmeriaConfiguration RalmeriaConfiguration
        {
            get
            {
                return new RalmeriaConfiguration(RalmeriaSearchUrl, RalmeriaBackend, ImageSourceUrl, ImageRepositoryPath);
            }
        }
        /// <summary>
        /// Extends the search address with paging and filter parameters and the active assortment
        /// id, which is appended without escaping.
        /// </summary>
        public string RalmeriaSearchUrl
        {
            get
            {
                return RalmeriaSearchWithClientInfo + "&pg=1&ps=10&tosa=1&sm=1&si=" + ActiveAssortmentId +
                       "&IsValid=1&IsLanguageSupported=1";
            }
        }

        private static string DefaultBackendUrl
        {
            get { return Properties.Settings.Default.RalmeriaBackendUrl; }
        }

        private static string DefaultFrontendUrl
        {
            get { return Properties.Settings.Default.RalmeriaHost; }
        }

        /// <summary>
        /// Normalises the host in three steps. An empty value gives the built-in frontend, and a
        /// missing trailing slash is added. Unless the address already ends in a de or en segment
        /// or contains localhost, the active data language is appended, so with data language "fr"
        /// the result ends in "/fr/".
        /// </summary>
        public static string GetLanguageDependentFrontendUrl(string ralmeriaHost)
        {
            var host = ralmeriaHost;
            if (string.IsNullOrEmpty(host))
            {
                host = "https://www.ralmeria.de/";
            }

            if (!host.EndsWith("/"))
            {
                host += "/";
            }

            //Existing language suffix or localhost for debugging.
            if (!host.EndsWith("/de/") && !host.EndsWith("/en/") && !host.Contains("/localhost"))
            {
                var datenLang = ActiveDataLanguage;
                host += datenLang + "/";
            }

            return host;
        }

        /// <summary>
        /// Returns null when either id is blank. The manufacturer id is lowercased and all three
        /// path segments are escaped, so manufacturer "ABC" and article "12/3" give the frontend
        /// plus "articles/abc/12%2F3/" plus the assortment id, then the client query and
        /// canChangeLanguage=0. showArticleOnlyPage switches the segment to "article".
        /// </summary>
        public string TryGetRalmeriaArticleUrl(string manufacturerId, string articleId, bool showArticleOnlyPage = false)
        {
            if (string.IsNullOrWhiteSpace(manufacturerId) || string.IsNullOrWhiteSpace(articleId))
            {
                return null;
            }

            manufacturerId = manufacturerId.ToLower();
            var suffix = showArticleOnlyPage ? "article" : "articles";

            return RalmeriaFrontend + suffix + "/" +
                Uri.EscapeDataString(manufacturerId) + "/" +
                Uri.EscapeDataString(articleId) + "/" +
                Uri.EscapeDataString(ActiveAssortmentId) + UrlClientInfo + "&canChangeLanguage=0";

        }

        /// <summary>
        /// Created once when the type is first used, so the process name and version are read a
        /// single time for all generated URLs.
        /// </summary>
        private static readonly ClientInfoProvider ClientInfoProvider = new ClientInfoProvider();
    }
}
