/*
 * Maps the supported CountryCode values to localized country names and back. All lookups run over
 * one static dictionary. A failed match gives CountryCode.Invalid or a null name rather than
 * throwing. Invalid itself has no entry, so it never appears among the available codes or names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Properties;

namespace Talrovel.Common.Services.GeoInfo
{
    /// <summary>
    /// https://de.wikipedia.org/wiki/ISO-3166-1-Kodierliste
    /// </summary>
    public enum CountryCode
    {
        /// <summary>
        /// Invalid is the first enum value, so it is also default(CountryCode), and it is what
        /// failed lookups return.
        /// </summary>
        Invalid,
        DE,
        CH,
        AT,
        GB,
        FR,
        IT,
        NL,
        BE,
        PL,
        DK,
        LU,
        CZ,
        ES,
        PT,
        NO
    }

    public static class CountryCodeKonverter
    {
        /// <summary>
        /// The names are read from Resources once, when the static field is first initialized, so
        /// they follow the UI culture in effect at that moment.
        /// </summary>
        private static readonly Dictionary<CountryCode, string> CountryDict = new Dictionary<CountryCode, string>
            {
                {CountryCode.DE, Resources.CountryCodeKonverter_CountryDict_Deutschland},
                {CountryCode.CH, Resources.CountryCodeKonverter_CountryDict_Schweiz},
                {CountryCode.AT, Resources.CountryCodeKonverter_CountryDict_Österreich},
                {CountryCode.GB, Resources.CountryCodeKonverter_CountryDict_Vereinigtes_Königreich},
                {CountryCode.FR, Resources.CountryCodeKonverter_CountryDict_Frankreich},
                {CountryCode.IT, Resources.CountryCodeKonverter_CountryDict_Italien},
                {CountryCode.NL, Resources.CountryCodeKonverter_CountryDict_Niederlande},
                {CountryCode.BE, Resources.CountryCodeKonverter_CountryDict_Belgien},
                {CountryCode.PL, Resources.CountryCodeKonverter_CountryDict_Polen},
                {CountryCode.DK, Resources.CountryCodeKonverter_CountryDict_Dänemark},
                {CountryCode.LU, Resources.CountryCodeKonverter_CountryDict_Luxemburg},
                {CountryCode.CZ, Resources.CountryCodeKonverter_CountryDict_Tschechien},
                {CountryCode.ES, Resources.CountryCodeKonverter_CountryDict_Spanien},
                {CountryCode.PT, Resources.CountryCodeKonverter_CountryDict_Portugal},
                {CountryCode.NO, Resources.CountryCodeKonverter_CountryDict_Norwegen},
            };

        /// <summary>
        /// When nothing matches, FirstOrDefault yields the default pair (Invalid, null), so passing
        /// Invalid gives a CountryInfo with a null Name.
        /// </summary>
        public static CountryInfo TryGetCountryInfoFromCountryCode(CountryCode countryCode)
        {
            var c = CountryDict.FirstOrDefault(kvp => kvp.Key == countryCode);
            return new CountryInfo(c.Key, c.Value);
        }

        /// <summary>
        /// The id is compared case-sensitively with the enum name. The raw string then goes to the
        /// string constructor, which parses it separately: "1" finds no dictionary entry, but
        /// Enum.TryParse turns it into DE, giving (DE, null).
        /// </summary>
        public static CountryInfo TryGetCountryInfoCountryFromId(string countryId)
        {
            var c = CountryDict.FirstOrDefault(kvp => kvp.Key.ToString() == countryId);
            return new CountryInfo(countryId, c.Value);
        }

        /// <summary>
        /// The match is exact and case-sensitive. An unknown name gives Invalid paired with the
        /// name that was passed in.
        /// </summary>
        public static CountryInfo TryGetCountryInfoCountryName(string countryName)
        {
            var country = CountryDict.FirstOrDefault(kvp => kvp.Value.ToString() == countryName);
            return new CountryInfo(country.Key, countryName);
        }

        public static IEnumerable<CountryInfo> GetAvailableCountryInfos() =>
            CountryDict.Select(kvp => new CountryInfo(kvp.Key, kvp.Value));

        /// <summary>
        /// Unlike TryGetCountryInfoCountryName, this match ignores case and returns the first hit,
        /// so "deutschland" still matches a stored "Deutschland".
        /// </summary>
        public static CountryCode TryGetCountryCode(string land)
        {
            foreach (var kv in CountryDict.Where(kv => string.Equals(kv.Value, land, StringComparison.OrdinalIgnoreCase)))
            {
                return kv.Key;
            }

            return CountryCode.Invalid;
        }

        /// <summary>
        /// Auflistung der CountryCodes mit vorhandener Übersetzung
        /// </summary>
        public static IEnumerable<CountryCode> GetAvailableCountryCodes() => CountryDict.Keys;

        /// <summary>
        /// Keys and Values come from the same dictionary, so the names are listed in the same order
        /// as GetAvailableCountryCodes.
        /// </summary>
        public static IEnumerable<string> GetAvailableCountryNames() => CountryDict.Values;
    }
}
