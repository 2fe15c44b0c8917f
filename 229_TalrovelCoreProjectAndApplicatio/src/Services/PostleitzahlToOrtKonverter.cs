/*
 * Maps German-language country names to postcode country codes, and looks up a place name or
 * nearest geo position for a postcode through the shared GeoInfoUtils singleton.
 */
using Talrovel.Common.Services.Utils;
using static Talrovel.GeoInfoRepository.Model.Postcode;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Services
{
	internal static class PostleitzahlToOrtKonverter
	{
		internal static CountryCode TryGetCountryCode(string land)
		{
			// Matching is case-insensitive via lowercasing, so "Schweiz" gives CH; any other name
			// gives Invalid, and a null name throws.
			return land.ToLower() switch {
				"deutschland" => CountryCode.DE,
				"schweiz" => CountryCode.CH,
				"österreich" => CountryCode.AT,
				_ => CountryCode.Invalid,
			};
		}

		public static string TryGetOrtFromPlz(CountryCode countryCode, string plz)
		{
			return GeoInfoUtils.Singleton.TryGetOrtFromPlz(countryCode, plz);
		}

		public static string TryGetGeoPositionFromPlz(CountryCode countryCode, string plz)
		{
			// Yields an empty string when no nearest position is found.
			return GeoInfoUtils.Singleton.TryGetNearestGeoPositionFromPlz(plz)?.ToString() ?? "";
		}

	}
}
