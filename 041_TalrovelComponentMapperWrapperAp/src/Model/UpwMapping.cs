using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talrovel.ComponentMapperWrapper.Model
{
    /// <summary>
    /// The UPW component of a CAD component, and for each connection id the UPW connection name.
    /// </summary>
    public class UpwMapping
    {
        public UpwMapping(string upwComponentId = null, Dictionary<string, string> connectionMapping = null)
        {
            UpwComponentId = upwComponentId;
            ConnectionMapping = connectionMapping;
        }

        [JsonProperty("upwComponentId")]
        public string UpwComponentId { get; set; }

        [JsonProperty("connectionMapping")]
        public Dictionary<string, string> ConnectionMapping { get; set; }
    }
}
