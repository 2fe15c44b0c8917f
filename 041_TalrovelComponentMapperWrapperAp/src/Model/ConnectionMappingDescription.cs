using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talrovel.ComponentMapperWrapper.Model
{
    /// <summary>
    /// A component that is already mapped to a UPW component, whose connections are to be mapped.
    /// </summary>
    public class ConnectionMappingDescription
    {
        public ConnectionMappingDescription(string upwComponentId = null, List<ComponentConnectionDescription> connections = null)
        {
            UpwComponentId = upwComponentId;
            Connections = connections;
        }

        [JsonProperty("upwComponentId")]
        public string UpwComponentId { get; set; }

        [JsonProperty("connections")]
        public List<ComponentConnectionDescription> Connections { get; set; }
    }
}
