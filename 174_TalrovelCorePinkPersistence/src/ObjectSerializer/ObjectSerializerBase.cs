/*
 * Base for the pluggable serializers: each one has an id written into pinkObject.serializer and a
 * CanSerialize test for values. By default, a serializer claims a pinkObject for deserializing
 * when the stored id equals its own.
 */
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
    public abstract class ObjectSerializerBase
    {
        protected PinkObjectListSerializer Serializer;

        public abstract string SerializerId { get; }

        public abstract bool CanSerialize(object obj);
        public abstract object Deserialize(pinkObject obj);
        public abstract pinkObject Serialize(string id, object obj);

        protected ObjectSerializerBase(PinkObjectListSerializer serializer)
        {
            Serializer = serializer;
        }

        public virtual bool CanDeserialize(pinkObject pinkObject)
        {
            return pinkObject.serializer == SerializerId;
        }
    }
}
