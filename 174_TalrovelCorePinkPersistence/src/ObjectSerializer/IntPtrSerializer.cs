/*
 * Stores an IntPtr as its decimal text under its pink type name and rebuilds it from that text.
 * Deserialize parses the text as Int64, so in a 32-bit process a value outside the 32-bit range
 * throws from the IntPtr constructor.
 */
using System;
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
    internal class IntPtrSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "IntPtr";

        public IntPtrSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
        {
            return obj is IntPtr;
        }

        public override object Deserialize(pinkObject obj)
        {
            return new IntPtr(Int64.Parse(obj.value));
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
