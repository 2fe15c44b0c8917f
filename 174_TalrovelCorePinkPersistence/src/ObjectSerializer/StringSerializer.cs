/*
 * Stores a string directly in value under the fixed type name "String", without consulting the
 * PinkMap, and returns that value unchanged on deserialization. Each occurrence is therefore
 * written inline rather than as a reference.
 */
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
    internal class StringSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "String";

        public StringSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
        {
            return obj is string;
        }
        public override object Deserialize(pinkObject obj)
        {
            return obj.value;
        }
        public override pinkObject Serialize(string id, object obj)
        {
            return new pinkObject
            {
                id = id,
                serializer = SerializerId,
                type = "String",
                value = (string) obj
            };
        }
    }
}
