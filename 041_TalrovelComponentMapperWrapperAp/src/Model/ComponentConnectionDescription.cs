using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talrovel.ComponentMapperWrapper.Model
{
    /// <summary>
    /// One connection of a CAD component, with its id and the fields that describe it.
    /// </summary>
    public class ComponentConnectionDescription
    {
        public ComponentConnectionDescription(string id = null, Dictionary<string, string> fields = null)
        {
            Id = id;
            Fields = fields;
        }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("fields")]
        public Dictionary<string, string> Fields { get; set; }
    }
}
