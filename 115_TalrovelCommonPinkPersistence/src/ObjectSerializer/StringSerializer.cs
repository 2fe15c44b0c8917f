/*
 * Writes a string inline as the pinkObject's value with the fixed type name String, and reads that
 * value back unchanged.
 */
using Talrovel.Common.PinkPersistence.XML;
using System;

namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    #region Using Directives

    #endregion

    internal class StringSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "String";

        public StringSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
            => obj is String; 

        public override object Deserialize(pinkObject obj)
        {
            // There is no parsing or type lookup: the stored text is returned as it is, including
            // null.
            return obj.value;
        }

        public override pinkObject Serialize(string id, object obj)
        {
            return new pinkObject()
            {
                id = id,
                serializer = SerializerId,
                type = "String",
                value = (string)obj
            };
        }
    }
}
