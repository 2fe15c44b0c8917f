/*
 * Request model for the UPW mapping call. Newtonsoft writes it with the lower-case names given by
 * JsonProperty. The nested enum is written as text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talrovel.ComponentMapperWrapper.Model
{
    /// <summary>
    /// A CAD component to be mapped: its kind, its fields (parameters) and its connections.
    /// </summary>
    public class ComponentDescription
    {
        /// <summary>
        /// With StringEnumConverter the JSON carries the name "FamilyInstance", not the number 1.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ComponentTypeEnum
        {
            /// <summary>
            /// The only member is 1, so default(ComponentTypeEnum) is 0, which names no member. The
            /// constructor's default argument avoids that value.
            /// </summary>
            FamilyInstance = 1
        }

        /// <summary>
        /// Connections and fields stay null unless they are passed in.
        /// </summary>
        public ComponentDescription(List<ComponentConnectionDescription> connections = null, ComponentTypeEnum componentType = ComponentTypeEnum.FamilyInstance, Dictionary<string, string> fields = null)
        {
            Connections = connections;
            ComponentType = componentType;
            Fields = fields;
        }

        [JsonProperty("connections")]
        public List<ComponentConnectionDescription> Connections { get; set; }

        [JsonProperty("componentType")]
        public ComponentTypeEnum ComponentType { get; set; }

        [JsonProperty("fields")]
        public Dictionary<string, string> Fields { get; set; }
    }
}
