/*
 * An empty data contract with no members, so it serializes as an empty object.
 */
using System.Runtime.Serialization;

namespace Talrovel.ralmeria.Export.Model
{
    [DataContract]
    class TechnicalData
    {
        public TechnicalData()
        {
        }
    }
}
