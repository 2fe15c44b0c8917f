using Newtonsoft.Json;

namespace Talrovel.GeoInfoRepositoryWrapper.Model
{
    /// <summary>
    /// A place that the geo server knows under a postcode or name.
    /// </summary>
    public class Place
    {
        public Place(string name = null)
        {
            Name = name;
        }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
