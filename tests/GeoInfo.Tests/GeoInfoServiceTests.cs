using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using GeoInfoBackend;
using Talrovel.Common.Services.GeoInfo;
using Talrovel.Common.Services.Properties;
using Talrovel.GeoInfoRepositoryWrapper.Client;
using Xunit;

namespace GeoInfo.Tests
{
    /// <summary>
    /// Starts the geo server stand-in on a free port of this machine and points the
    /// GeoInfoBackendUrl setting at it before GeoInfoService builds its clients.
    /// </summary>
    public sealed class GeoServerFixture : IDisposable
    {
        public GeoServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var url = $"http://localhost:{port}/";
            Server = new GeoInfoBackendStandIn(url);
            Server.Start();
            Settings.Default.GeoInfoBackendUrl = url;
        }

        public GeoInfoBackendStandIn Server { get; }

        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// IClassFixture makes xUnit create one fixture for the whole class and pass it to each test
    /// instance.
    /// </summary>
    public class GeoInfoServiceTests : IClassFixture<GeoServerFixture>
    {
        private readonly GeoServerFixture _fixture;

        public GeoInfoServiceTests(GeoServerFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Every test uses the same singleton, so the URL must already be in place when it is first
        /// used.
        /// </summary>
        private static GeoInfoService Service => GeoInfoService.Singleton;

        /// <summary>
        /// Rounding both arrays to six places lets exact element-wise comparison pass despite
        /// floating-point noise.
        /// </summary>
        private static double[] Rounded(params double[] values) => values.Select(v => Math.Round(v, 6)).ToArray();

        [Fact]
        public async Task Postcode_gives_town_position_and_rain_intensities_through_the_geo_server()
        {
            Assert.Equal("Wien", await Service.TryGetOrtFromPlzAsync(CountryCode.AT, "1010"));

            var position = await Service.TryGetNearestGeoPositionFromPlzAsync(CountryCode.DE, "80331");
            // ToString gives latitude and longitude with dot decimals, the format the parser reads
            // back.
            Assert.Equal("48.1372, 11.5755", position.ToString());

            var regenspenden = await Service.TryGetNearestRegenspendeFromGeoPositionAsync(position,
                new[] { new GeoRegenereignis(5, 5), new GeoRegenereignis(5, 100) }, false);
            // Without the surcharge, the values are about 340.0 and 746.67, with no 1.2 correction
            // on the 100-year value.
            Assert.Equal(Rounded(10.2 * 166.667 / 5, 22.4 * 166.667 / 5), Rounded(regenspenden));
        }

        [Fact]
        public async Task Missing_postcode_or_invalid_country_answers_null_without_asking_the_server()
        {
            // The request count taken before the calls must be unchanged afterwards, which shows
            // that these inputs are answered locally.
            var before = _fixture.Server.RequestCount;

            Assert.Null(await Service.TryGetOrtFromPlzAsync(CountryCode.Invalid, "1010"));
            Assert.Null(await Service.TryGetNearestGeoPositionFromPlzAsync(CountryCode.DE, ""));
            Assert.Null(await Service.TryGetNearestRegenspendeFromGeoPositionAsync(null, new GeoRegenereignis[0], true));

            Assert.Equal(before, _fixture.Server.RequestCount);
        }

        [Fact]
        public async Task Unknown_postcodes_give_null_town_and_null_position()
        {
            Assert.Null(await Service.TryGetOrtFromPlzAsync(CountryCode.DE, "99999"));
            Assert.Null(await Service.TryGetNearestGeoPositionFromPlzAsync(CountryCode.DE, "99999"));
            // A Swiss four-digit code gives no position either.
            Assert.Null(await Service.TryGetNearestGeoPositionFromPlzAsync(CountryCode.CH, "8001"));
        }

        [Fact]
        public async Task Safety_surcharge_raises_the_rain_intensities()
        {
            var regenspenden = await Service.TryGetNearestRegenspendeFromGeoPositionAsync(new GeoCoordinate(48.1372, 11.5755),
                new[] { new GeoRegenereignis(5, 5), new GeoRegenereignis(5, 100) }, true);

            // With the surcharge, 340.0 × 1.1 ≈ 374.0 and 746.67 × 1.2 ≈ 896.0.
            Assert.Equal(Rounded(10.2 * 166.667 / 5 * 1.1, 22.4 * 166.667 / 5 * 1.2), Rounded(regenspenden));
        }

        [Fact]
        public async Task A_server_error_reaches_the_caller_as_ApiException()
        {
            var exception = await Assert.ThrowsAsync<ApiException>(() =>
                Service.TryGetNearestRegenspendeFromGeoPositionAsync(new GeoCoordinate(48, 11), new[] { new GeoRegenereignis(15, 2) }, false));

            Assert.Equal(400, exception.ErrorCode);
        }
    }

    public class GeoInfoConversionTests
    {
        [Fact]
        public void Coordinate_text_round_trips_and_comma_decimals_are_refused()
        {
            // Printing a coordinate and parsing the text back yields an equal coordinate.
            var coordinate = GeoCoordinateParser.TryParse(new GeoCoordinate(47.7468, 11.55365).ToString());
            Assert.Equal(new GeoCoordinate(47.7468, 11.55365), coordinate);

            // Semicolon-separated values with comma decimals fail at the separator check.
            Assert.Null(GeoCoordinateParser.TryParse("47,7; 11,5", out var error));
            Assert.Equal("Breitengrad und Längengrad müssen durch ein ',' getrennt sein", error);
        }

        [Fact]
        public void Country_names_map_to_codes()
        {
            // Lowercase "schweiz" still maps to CH, while an unknown name maps to Invalid.
            Assert.Equal(CountryCode.CH, CountryCodeKonverter.TryGetCountryCode("schweiz"));
            Assert.Equal(CountryCode.Invalid, CountryCodeKonverter.TryGetCountryCode("Atlantis"));
            // Lowercase "österreich" is not found by this lookup, although the Austrian entry's
            // name is "Österreich".
            Assert.Equal(CountryCode.Invalid, CountryCodeKonverter.TryGetCountryInfoCountryName("österreich").CountryCode);
            Assert.Equal("Österreich", CountryCodeKonverter.TryGetCountryInfoFromCountryCode(CountryCode.AT).Name);
            // Invalid is never offered as an available country.
            Assert.DoesNotContain(CountryCode.Invalid, CountryCodeKonverter.GetAvailableCountryCodes());

            Assert.Equal(CountryCode.AT, PostleitzahlToOrtKonverter.TryGetCountryCode("ÖSTERREICH"));
            // Uppercase input is matched, but a trailing space is not trimmed, so it gives
            // Invalid.
            Assert.Equal(CountryCode.Invalid, PostleitzahlToOrtKonverter.TryGetCountryCode("Schweiz "));
        }
    }
}
