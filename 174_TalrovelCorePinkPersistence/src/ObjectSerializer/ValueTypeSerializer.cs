/*
 * Serializes a struct by pushing it to the serializer to get an id and returning a pinkObject that
 * refers to that id. Deserialize reads the object back from DeserializedObjects by that id.
 */
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
    internal class ValueTypeSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "Value";

        public ValueTypeSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
        {
            return obj.GetType().IsValueType;
        }
        public override object Deserialize(pinkObject obj)
        {
            return Serializer.DeserializedObjects[int.Parse(obj.reference)];
        }
        public override pinkObject Serialize(string id, object obj)
        {
            // Unlike ReferenceTypeSerializer, there is no identity lookup first, so every
            // occurrence gets its own id.
            var objectId = Serializer.PushObject(obj);

            var serializedObject = new pinkObject
            {
                id = id,
                serializer = SerializerId,
                type = Serializer.PinkMap.GetPinkType(obj.GetType()).name,
                reference = objectId.ToString()
            };

            Serializer.ObjectList.Remove(serializedObject);

            return serializedObject;
        }
    }
}
