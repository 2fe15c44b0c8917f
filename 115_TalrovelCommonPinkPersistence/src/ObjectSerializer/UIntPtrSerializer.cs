/*
 * Stores a native-sized unsigned integer as its decimal text and rebuilds it by parsing that text
 * as a ulong.
 */
using System;
using Talrovel.Common.PinkPersistence.XML;

namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    #region Using Directives

    #endregion

    internal class UIntPtrSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "UIntPtr";

        public UIntPtrSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
            => obj is nuint;

        public override object Deserialize(pinkObject obj)
        {
            // In a 32-bit process the UIntPtr constructor throws OverflowException for a value
            // above the 32-bit range, and ulong.Parse rejects a negative sign.
            return new UIntPtr(ulong.Parse(obj.value));
        }

        public override pinkObject Serialize(string id, object obj)
        {
            return new pinkObject()
            {
                id = id,
                serializer = SerializerId,
                type = this.Serializer.PinkMap.GetPinkType(obj.GetType()).name,
                value = obj.ToString()
            };
        }
    }
}
