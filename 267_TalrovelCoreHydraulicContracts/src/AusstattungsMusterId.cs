/*
 * Wraps a string id as a serializable value object that compares and hashes by its text rather
 * than by reference. A string converts to it implicitly, so members taking this type also accept
 * plain strings.
 */
using System;

using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Contracts
{
    [Serializable]
    public class AusstattungsMusterId
    {
        [UserValueProperty]
        public string Value { get; internal set; }

        public AusstattungsMusterId(string id)
        {
            Value = id;
        }

        public override string ToString()
        {
            return Value;
        }

        public override bool Equals(object obj)
        {
            var o = obj as AusstattungsMusterId;
            if (o == null)
                return false;

            return Value.Equals(o.Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Each conversion creates a new instance; equality still holds because Equals compares
        /// Value.
        /// </summary>
        public static implicit operator AusstattungsMusterId(string id)
        {
            return new AusstattungsMusterId(id);
        }
    }
}
