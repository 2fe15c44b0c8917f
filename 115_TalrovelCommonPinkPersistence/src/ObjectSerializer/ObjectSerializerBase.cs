using System;
using Talrovel.Common.PinkPersistence.XML;

namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    /// <summary>
    /// Base class for the handlers of one kind of value. A handler is picked by CanSerialize when
    /// writing and by matching SerializerId when reading.
    /// </summary>
    public abstract class ObjectSerializerBase
    {
        protected PinkObjectListSerializer Serializer;

        /// <summary>
        /// Gets the serializer identifier.
        /// </summary>
        /// <value>The serializer identifier.</value>
        public abstract string SerializerId { get; }

        /// <summary>
        /// Determines whether this instance can serialize the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns><c>true</c> if this instance can serialize the specified object; otherwise, <c>false</c>.</returns>
        public abstract bool CanSerialize(object obj);

        /// <summary>
        /// Determines whether this instance can deserialize the specified pinkObject.
        /// </summary>
        /// <param name="pinkObject">The pinkObject.</param>
        /// <returns><c>true</c> if this instance can deserialize the specified pinkObject; otherwise, <c>false</c>.</returns>
        public virtual bool CanDeserialize(pinkObject pinkObject)
        {
            // SerializerId is written into every pinkObject and used here to route it back on
            // reading, so changing an Id breaks existing stored data.
            return pinkObject.serializer == SerializerId;
        }

        /// <summary>
        /// Deserializes the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>System.Object.</returns>
        public abstract object Deserialize(pinkObject obj);

        /// <summary>
        /// Serializes the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="obj">The object.</param>
        /// <returns>pinkObject.</returns>
        public abstract pinkObject Serialize(string id, object obj);


        protected ObjectSerializerBase(PinkObjectListSerializer serializer)
        {
            this.Serializer = serializer;
        }
    }
}
