/*
 * Holds an immutable pair of country code and display name. It can be built from an enum value or
 * from an id string that falls back to Invalid when it does not parse; Id is the code's enum name.
 */
namespace Talrovel.Common.Services.GeoInfo
{
    public class CountryInfo
    {
        public CountryInfo(CountryCode countryCode, string name)
        {
            CountryCode = countryCode;
            Name = name;
        }

        public CountryInfo(string id, string name)
        {
            CountryCode = System.Enum.TryParse<CountryCode>(id, out var result) ? result : CountryCode.Invalid;
            Name = name;
        }

        public CountryCode CountryCode { get; }
        public string Id => CountryCode.ToString();
        public string Name { get; }
    }
}
