/*
 * One entry of the service's sortiment overview, as the GET /sortiments endpoint returns it.
 */
using System.Runtime.Serialization;

namespace Talrovel.ralmeria.Export.Model
{
    [DataContract(Name = "Sortiment")]
    internal class Sortiment
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "displayName", EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }
    }
}
