namespace Talrovel.Common.Services.GeoInfo
{
    using System;

    /// <summary>
    /// Ermittelt CountryCoude aus einem Länder-String.
    /// </summary>
    public static class PostleitzahlToOrtKonverter
    {
        /// <summary>
        /// Ermittelt CountryCoude aus einem Länder-String.
        /// </summary>
        /// <param name="land">
        /// Der Laender-String.
        /// </param>
        /// <returns>
        /// Der passende CountryCode.
        /// </returns>
        public static CountryCode TryGetCountryCode(string land)
        {
            // This default is never returned, because every switch branch overwrites it.
            var ländercode = default(CountryCode);

            // A null land throws here. Matching is exact after lowercasing with the current
            // culture, with no trimming, so "Schweiz " yields Invalid.
            switch(land.ToLower())
            {
                case "deutschland":
                    ländercode = CountryCode.DE;
                    break;

                case "schweiz":
                    ländercode = CountryCode.CH;
                    break;

                case "österreich":
                    ländercode = CountryCode.AT;
                    break;

                // Any other name, including an empty string, yields Invalid instead of throwing.
                default:
                    ländercode = CountryCode.Invalid;
                    break;
            }

            return ländercode;
        }
    }
}
