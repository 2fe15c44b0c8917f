/*
 * Stores CLR primitive values as invariant-culture text under their pink type name. Deserialize
 * turns the text back into a value with Convert.ChangeType, using the type the PinkMap returns for
 * that name.
 */
using System;
using System.Globalization;
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
    internal class PrimitiveSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "Primitive";

        public PrimitiveSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
        {
            return obj.GetType().IsPrimitive;
        }
        public override object Deserialize(pinkObject obj)
        {
            var type = Serializer.PinkMap.GetType(obj.type);
            return Convert.ChangeType(obj.value, type, CultureInfo.InvariantCulture);
        }
        public override pinkObject Serialize(string id, object obj)
        {
            var type = Nullable.GetUnderlyingType(obj.GetType()) ?? obj.GetType();
            return new pinkObject
            {
                id = id,
                serializer = SerializerId,
                type = Serializer.PinkMap.GetPinkType(type).name,
                value = Convert.ToString(obj,CultureInfo.InvariantCulture)
            };
        }
    }
}
