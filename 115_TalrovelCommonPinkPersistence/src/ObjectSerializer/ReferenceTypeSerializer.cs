/*
 * Writes a reference-type object as a numeric index taken from ObjectIdFactory or PushObject, not
 * as its contents. Reading parses that index and looks it up in DeserializedObjects.
 */
using Talrovel.Common.PinkPersistence.XML;

namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    #region Using Directives

    #endregion

    internal class ReferenceTypeSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "Reference";

        public ReferenceTypeSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
            => !obj.GetType().IsValueType && !(obj is string);

        public override object Deserialize(pinkObject obj)
        {
            return Serializer.DeserializedObjects[int.Parse(obj.reference)];
        }

        public override pinkObject Serialize(string id, object obj)
        {
            int index;
            // Because the lookup is by identity, the same instance reached twice gets the same
            // index and is pushed only once.
            if (!Serializer.ObjectIdFactory.TryGetObjectIndex(obj, out index))
            {
                index = Serializer.PushObject(obj);
            }
            return new pinkObject()
            {
                id = id,
                serializer = SerializerId,
                type = this.Serializer.PinkMap.GetPinkType(obj.GetType()).name,
                reference = index.ToString()
            };
        }
    }
}
