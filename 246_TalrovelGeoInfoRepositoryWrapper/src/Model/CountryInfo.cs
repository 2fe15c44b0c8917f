using Newtonsoft.Json;

namespace Talrovel.GeoInfoRepositoryWrapper.Model
{
    /// <summary>
    /// A country that the geo server has data for.
    /// </summary>
    public class CountryInfo
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
