/*
 * Builds the web addresses for the Ralmeria frontend and its search page. The host comes from a
 * shared setting. It gets a trailing slash and then a two-letter language code from the current UI
 * culture, unless it already ends in a language segment or points at localhost. The search address
 * adds a client name and the last part of the executing assembly's file version as query
 * parameters.
 */
using Talrovel.Core.Material.Extensions;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;

namespace Talrovel.Studio.ProduktFolgenEditor.Ralmeria
{
    public static class RalmeriaSettings
    {
        private static string DefaultFrontendUrl => ArticlesExtensions.RalmeriaHost;

        public static string RalmeriaFrontend => GetLanguageDependentFrontendUrl( DefaultFrontendUrl );

        public static string GetRalmeriaSearchUrl( string assortmentId )
        {
            return RalmeriaSearchWithClientInfo + "&pg=1&ps=10&tosa=1&sm=1&si=" + assortmentId + "&IsValid=1&IsLanguageSupported=1";
        }

        public static string UrlClientInfo => "?cln=ProduktfolgenEditor&clv=" + Version;

        public static string Version => FileVersionInfo.GetVersionInfo( Assembly.GetExecutingAssembly().Location ).FileVersion.Split( '.' )[3];

        public static string RalmeriaSearchWithClientInfo => RalmeriaFrontend + "search" + UrlClientInfo;

        public static string GetLanguageDependentFrontendUrl( string ralmeriaHost )
        {
            string ralmeriaUrl = ralmeriaHost;
            if ( string.IsNullOrEmpty( ralmeriaUrl ) )
            {
                // Fallback if setting isn't initialized yet
                ralmeriaUrl = "https://www.productdata.example/";
            }

            if ( !ralmeriaUrl.EndsWith( "/" ) )
                ralmeriaUrl = ralmeriaUrl + "/";

            if ( !ralmeriaUrl.EndsWith( "/de/" ) && !ralmeriaUrl.EndsWith( "/en/" ) && !ralmeriaUrl.Contains( "/localhost" ) )
            {
                string staticLanguage = ActiveDataLanguage;
                ralmeriaUrl = ralmeriaUrl + staticLanguage + "/";
            }

            return ralmeriaUrl;
        }

        public static string ActiveDataLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
    }
}
