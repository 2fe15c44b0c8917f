using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talrovel.ComponentMapperWrapper.Model
{
    /// <summary>
    /// A UPW component that the server can map to, with the names of its connections.
    /// </summary>
    public class Component
    {
        public Component(string id = null, string name = null, List<string> connections = null)
        {
            Id = id;
            Name = name;
            Connections = connections;
        }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("connections")]
        public List<string> Connections { get; set; }
    }
}
