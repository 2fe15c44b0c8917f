/*
 * Gives access to a geo backend whose URL comes from Settings.Default.GeoInfoBackendUrl, through
 * two API clients created on first use. Each method first checks its input and returns null
 * without a request when the input is missing. It then sends the CountryCode as its enum name,
 * calls the client and maps the reply to local types. Exceptions from the clients reach the caller
 * unchanged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Talrovel.GeoInfoRepositoryWrapper.Api;
using Talrovel.Common.Services.Properties;
using Talrovel.GeoInfoRepositoryWrapper.Model;

namespace Talrovel.Common.Services.GeoInfo
{
    public class GeoInfoService
    {
        public const int DefaultNumberOfMillisecondsToWait = 3000;
        private GeoLocationApi _geoLocationApi;
        private RegenSpendenApi _regenSpendenApi;
        private static GeoInfoService _singleton;

        /// <summary>
        /// Each client is created on first access and then reused, so the URL setting is read only
        /// once per client.
        /// </summary>
        private GeoLocationApi GeoLocationApi => (_geoLocationApi ?? (_geoLocationApi = new GeoLocationApi(Settings.Default.GeoInfoBackendUrl)));
        private RegenSpendenApi RegenSpendenApi => (_regenSpendenApi ?? (_regenSpendenApi = new RegenSpendenApi(Settings.Default.GeoInfoBackendUrl)));
        /// <summary>
        /// Creates the shared instance on first access.
        /// </summary>
        public static GeoInfoService Singleton => (_singleton ?? (_singleton = new GeoInfoService()));

        public async Task<string> TryGetOrtFromPlzAsync(CountryCode countryCode, string plz, int numberOfMillisecondsToWait = DefaultNumberOfMillisecondsToWait)
        {
            // Returns null for a null or empty postcode, or for Invalid, without calling the
            // backend.
            if (string.IsNullOrEmpty(plz) || countryCode == CountryCode.Invalid) return null;
            try
            {
                // The backend receives the enum name, for example "DE" for CountryCode.DE.
                var rootObject = await GeoLocationApi.GeolocationPlacesByPostcodeGetAsync(plz, countryCode.ToString());
                // Only the first place is used; an empty list gives null.
                return rootObject.FirstOrDefault()?.Name;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<GeoCoordinate> TryGetNearestGeoPositionFromPlzAsync(CountryCode countryCode, string plz, int numberOfMillisecondsToWait = DefaultNumberOfMillisecondsToWait)
        {
            if (string.IsNullOrEmpty(plz) || countryCode == CountryCode.Invalid) return null;

            try
            {
                var rootObject = await GeoLocationApi.GeolocationNearestGeoPositionByPostcodeGetAsync(plz, countryCode.ToString());
                // A null reply becomes null instead of a coordinate.
                return rootObject == null ? null : new GeoCoordinate(rootObject.Latitude, rootObject.Longitude);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<double[]> TryGetNearestRegenspendeFromGeoPositionAsync(GeoCoordinate geoCoordinate, GeoRegenereignis[] regenereignisse, bool mitSicherheitsZuschlag, int numberOfMillisecondsToWait = DefaultNumberOfMillisecondsToWait)
        {
            if (geoCoordinate == null) return null;
            // Each GeoRegenereignis becomes a RegenEreignis, in the same order. The list is built
            // before the request is sent.
            var input = new RegenSpendeInput(
                       geoCoordinate.Latitude,
                       geoCoordinate.Longitude,
                       regenereignisse.Select(e => new RegenEreignis(e.RegendauerInMinuten, e.WiederkehrZeitInJahren)).ToList(),
                         mitSicherheitsZuschlag);

            try
            {
                var result = await RegenSpendenApi.RegenspendeGetNearestRegenspendeFromGeoPositionPostAsync(input);
                // The reply is copied to an array; a null reply stays null.
                return result?.ToArray();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Holds one rain event as a duration in minutes and a return period in years, the input to
    /// TryGetNearestRegenspendeFromGeoPositionAsync.
    /// </summary>
    public class GeoRegenereignis
    {
        public int RegendauerInMinuten { get; }
        public int WiederkehrZeitInJahren { get; }

        public GeoRegenereignis(int regendauerInMinuten, int wiederkehrZeitInJahren)
        {
            RegendauerInMinuten = regendauerInMinuten;
            WiederkehrZeitInJahren = wiederkehrZeitInJahren;
        }

    }
}
