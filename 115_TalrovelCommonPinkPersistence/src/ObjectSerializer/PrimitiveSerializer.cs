/*
 * Stores primitive values as invariant-culture text together with their PinkMap type name, and
 * converts the text back with Convert.ChangeType to the type that name resolves to.
 */
using Talrovel.Common.PinkPersistence.XML;
using System;
using System.Globalization;

namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    #region Using Directives

    #endregion

    internal class PrimitiveSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "Primitive";

        public PrimitiveSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        /// <summary>
        /// IsPrimitive also holds for IntPtr, UIntPtr, char and bool, but not for decimal or
        /// string.
        /// </summary>
        public override bool CanSerialize(object obj) => obj.GetType().IsPrimitive;

        public override object Deserialize(pinkObject obj)
        {
            var typ = Serializer.PinkMap.GetType(obj.type);
            // Parsing with the invariant culture mirrors Serialize, so the text 1.5 reads back as
            // 1.5 whatever the machine's culture is.
            return System.Convert.ChangeType(obj.value, typ, CultureInfo.InvariantCulture);
        }

        public override pinkObject Serialize(string id, object obj)
        {
            var u = Nullable.GetUnderlyingType(obj.GetType());
            var type = u != null ? u : obj.GetType();

            return new pinkObject()
            {
                id = id,
                serializer = SerializerId,
                type = Serializer.PinkMap.GetPinkType(type).name,
                value = System.Convert.ToString(obj, CultureInfo.InvariantCulture)
            };
        }
    }
}
