/*
 * Creates a copy of a pinkObject under a different id.
 */
namespace Talrovel.Common.PinkPersistence.Schema
{
    using Talrovel.Common.PinkPersistence.XML;

    public static class PinkObjectExtensions
    {
        public static pinkObject WithId(this pinkObject obj, string newId)
        {
            // Only id changes; the field array is assigned, not cloned, so both objects share the
            // same field elements.
            return new pinkObject
            {
                field = obj.field,
                id = newId,
                isNull = obj.isNull,
                reference = obj.reference,
                type = obj.type,
                value = obj.value,
                serializer = obj.serializer
            };
        }
    }
}
