/*
 * Tests the geo repository's lookups against its embedded tables. Rain intensities are taken from
 * the nearest grid point with data, after trimming the postcode, and converted by a fixed factor.
 * A postcode's position is the mean of its towns. Town and climate lookups keep their own rules
 * for code length and country. A position parser reports the first check that fails.
 */
using System.Collections.Generic;
using Talrovel.GeoInfoRepository.Parser;
using Xunit;
using static Talrovel.GeoInfoRepository.Model.Postcode;

namespace GeoInfo.Tests
{
    /// <summary>
    /// The repository reads the small tables embedded in Talrovel.GeoInfoRepository (src/GeoData).
    /// </summary>
    public class GeoInfoRepositoryTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance per test, so each test gets its own repository.
        /// </summary>
        private readonly Talrovel.GeoInfoRepository.GeoInfoRepository _repository = new Talrovel.GeoInfoRepository.GeoInfoRepository();

        [Fact]
        public void Rain_for_a_postcode_comes_from_the_nearest_grid_point_that_has_data()
        {
            // München (48.1372, 11.5755): the nearer point (48, 12) holds -1 and is dropped,
            // so (48, 11) with 10.2 mm / 22.4 mm answers.
            var regenspende = _repository.TryGetNearestRegenspendeFromPostleitzahl(" 80331 ");

            // 10.2 × 166.667 / 5 ≈ 340.0.
            Assert.Equal(10.2 * 166.667 / 5, regenspende.Regenspende5Jahre, 6);
            // 22.4 × 166.667 / 5 ≈ 746.67, and the corrected value multiplies it by 1.2 to about
            // 896.0.
            Assert.Equal(22.4 * 166.667 / 5 * 1.2, regenspende.Regenspende100JahreKorrigiert, 6);
            Assert.Null(_repository.TryGetNearestRegenspendeFromPostleitzahl("99999"));
        }

        [Fact]
        public void Postcode_centre_is_the_average_of_its_towns()
        {
            var centre = _repository.TryGetNearestGeoPositionFromPlz("83646");

            // The average of the two towns is 47.7468 latitude and 11.55365 longitude.
            Assert.Equal((47.7603 + 47.7333) / 2, centre.Latitude, 6);
            Assert.Equal((11.5573 + 11.5500) / 2, centre.Longitude, 6);
            Assert.True(_repository.IsValidRegenspendenPlz("01067"));
            // Only the five-digit form counts as a valid code for rain lookups.
            Assert.False(_repository.IsValidRegenspendenPlz("1067"));
        }

        [Fact]
        public void Town_lookup_drops_one_leading_zero_and_tells_unique_shared_and_unknown_codes()
        {
            Assert.Equal("Dresden", _repository.TryGetOrtFromPlz(CountryCode.DE, "01067"));
            Assert.Equal("Bad Tölz", _repository.TryGetOrtFromPlz(CountryCode.DE, "83646"));
            // A three-digit code finds no German town.
            Assert.Null(_repository.TryGetOrtFromPlz(CountryCode.DE, "123"));

            Assert.Equal(new KeyValuePair<string, CountryCode>("Wien", CountryCode.AT), _repository.TryGetOrtFromPlz("1010"));
            // 6020 is recognised as Austrian but has no single town, so the name is null while the
            // country is kept.
            Assert.Equal(new KeyValuePair<string, CountryCode>(null, CountryCode.AT), _repository.TryGetOrtFromPlz("6020"));
            // An unknown code yields a null name and the Invalid country.
            Assert.Equal(new KeyValuePair<string, CountryCode>(null, CountryCode.Invalid), _repository.TryGetOrtFromPlz("4711"));
        }

        [Fact]
        public void Climate_data_is_keyed_by_five_digit_codes_and_dash_means_missing()
        {
            // The four-digit form is not padded with a zero, so it finds nothing, while the
            // trimmed five-digit form does.
            Assert.Null(_repository.TryGetKlimaDatenFromPlz("8001"));
            Assert.Equal(-11, _repository.TryGetKlimaDatenFromPlz(" 08001 ").MindestAußentemperatur);

            var badToelz = _repository.TryGetKlimaDatenFromPlz("83646");
            // A missing table entry comes back as null, while the average temperature of the same
            // record is still read.
            Assert.Null(badToelz.MindestAußentemperatur);
            Assert.Equal(7.1, badToelz.DurchschnittsTemperatur);
        }

        [Theory]
        [InlineData("47,37, 8,54", "Breitengrad und Längengrad müssen durch ein ',' getrennt sein")]
        [InlineData("abc, 8.54", "Breitengrad konnte nicht ermittelt werden.")]
        [InlineData("47.37, x", "Längengrad konnte nicht ermittelt werden.")]
        [InlineData("90.0001, 8", "Der Breitengrad muss zwischen -90 und 90 liegen")]
        [InlineData("47, -180.5", "Der Längengrad muss zwischen -180 und 180 liegen")]
        public void Position_parser_reports_the_first_failing_check(string text, string expectedError)
        {
            // Checks run in this order: separator, latitude parse, longitude parse, latitude
            // range, longitude range; the first text has extra commas, so it fails at the
            // separator.
            Assert.Null(GeoPositionParser.TryParse(text, out var error));
            Assert.Equal(expectedError, error);
        }

        [Fact]
        public void Position_parser_reads_dot_decimals_and_accepts_the_bounds()
        {
            // -90 is accepted because the latitude range includes its bounds; decimals use a dot.
            var position = GeoPositionParser.TryParse("-90, 8.54");

            Assert.Equal(-90, position.Latitude);
            Assert.Equal(8.54, position.Longitude);
        }
    }
}
