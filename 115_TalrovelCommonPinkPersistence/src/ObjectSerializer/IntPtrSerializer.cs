/*
 * Stores a native-sized signed integer as its decimal text and rebuilds it by parsing that text as
 * a long.
 */
using System;
using Talrovel.Common.PinkPersistence.XML;

namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    #region Using Directives

    #endregion

    internal class IntPtrSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "IntPtr";

        public IntPtrSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
            => obj is nint;

        public override object Deserialize(pinkObject obj)
        {
            // In a 32-bit process the IntPtr constructor throws OverflowException for a value
            // outside the 32-bit range, such as one written by a 64-bit process.
            return new IntPtr(long.Parse(obj.value));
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
