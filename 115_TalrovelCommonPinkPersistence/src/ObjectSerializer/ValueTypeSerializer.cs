/*
 * Writes a value type by pushing it through PushObject and returning a pinkObject that holds only
 * the resulting index. Reading parses that index and looks it up in DeserializedObjects.
 */
using Talrovel.Common.PinkPersistence.XML;

namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    #region Using Directives

    #endregion

    internal class ValueTypeSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "Value";

        public ValueTypeSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
            => obj.GetType().IsValueType;

        public override object Deserialize(pinkObject obj)
        {
            return Serializer.DeserializedObjects[int.Parse(obj.reference)];
        }

        public override pinkObject Serialize(string id, object obj)
        {
            // Every call pushes the value and gets a new index, because unlike
            // ReferenceTypeSerializer this serializer makes no identity lookup in ObjectIdFactory
            // first.
            var index = Serializer.PushObject(obj);
            var pObj = new pinkObject()
            {
                id = id,
                serializer = SerializerId,
                type = this.Serializer.PinkMap.GetPinkType(obj.GetType()).name,
                reference = index.ToString()
            };
            Serializer.ObjectList.Remove(pObj); 
            return pObj;
        }
    }
}
