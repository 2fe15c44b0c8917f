/*
 * Base working-model node identified by its handle string. Equality and hashing use only Handle.
 * Equals(Entity) ignores the runtime type, while Equals(object) also requires the same type. So a
 * PipeEntity and a ComponentEntity with the same handle are equal through the first and unequal
 * through the second.
 */
using System;
using System.Diagnostics;

namespace Talrovel.Core.EntityModel.Pipework.WorkingModel
{
    [DebuggerDisplay("{Handle}")]
    public class Entity: IEquatable<Entity>
    {
        public Entity(string handle, string layerId)
        {
            Handle = handle;
            LayerId = layerId;
        }

        public string Handle { get; set; }
        public string LayerId { get; set; }
        /// <summary>
        /// Null until a subclass constructor assigns it.
        /// </summary>
        public Connection[] Connections { get; set; }

        public bool Equals(Entity other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two entities with null handles compare equal here.
            return string.Equals(Handle, other.Handle);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Entity)obj);
        }

        public override int GetHashCode()
        {
            if (Handle == null)
            {
                // Null handles hash to 0, matching their equality.
                return 0;
            }

            return Handle.GetHashCode();
        }
    }
}
