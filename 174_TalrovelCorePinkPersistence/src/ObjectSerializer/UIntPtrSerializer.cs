/*
 * Stores a UIntPtr as its decimal text under its pink type name and parses it back as UInt64. In a
 * 32-bit process, a value above the 32-bit range throws from the UIntPtr constructor.
 */
using System;
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
    internal class UIntPtrSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "UIntPtr";

        public UIntPtrSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
        {
            return obj is UIntPtr;
        }
        public override object Deserialize(pinkObject obj)
        {
            return  new UIntPtr(UInt64.Parse(obj.value));
        }
        public override pinkObject Serialize(string id, object obj)
        {
            return new pinkObject
            {
                id = id,
                serializer = SerializerId,
                type = Serializer.PinkMap.GetPinkType(obj.GetType()).name,
                value = obj.ToString()
            };
        }
    }
}
