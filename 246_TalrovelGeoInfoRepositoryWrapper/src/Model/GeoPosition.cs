using Newtonsoft.Json;

namespace Talrovel.GeoInfoRepositoryWrapper.Model
{
    /// <summary>
    /// Latitude and longitude in degrees, as the geo server sends them.
    /// </summary>
    public class GeoPosition
    {
        public GeoPosition(double latitude = default(double), double longitude = default(double))
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }
    }
}
