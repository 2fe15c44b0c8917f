/*
 * Writes non-string reference-type objects as an id. The first time an object is seen, it is
 * pushed to the serializer and gets a new id; later occurrences of the same instance reuse that
 * id, so shared references point to one id. Deserialize looks the id up among the objects already
 * deserialized.
 */
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
    internal class ReferenceTypeSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "Reference";

        public ReferenceTypeSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
        {
            return !obj.GetType().IsValueType && !(obj is string);
        }
        public override object Deserialize(pinkObject obj)
        {
            // The referenced object must already be in DeserializedObjects under this id.
            return Serializer.DeserializedObjects[int.Parse(obj.reference)];
        }
        public override pinkObject Serialize(string id, object obj)
        {
            int objectId;
            if (!Serializer.ObjectIdFactory.TryGetObjectIndex(obj, out objectId))
            {
                objectId = Serializer.PushObject(obj);
            }

            return new pinkObject
            {
                id = id,
                serializer = SerializerId,
                type = Serializer.PinkMap.GetPinkType(obj.GetType()).name,
                reference = objectId.ToString()
            };
        }
    }
}
