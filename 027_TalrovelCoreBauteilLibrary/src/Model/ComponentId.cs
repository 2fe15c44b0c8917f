/*
 * Wraps a non-null id string so that ids compare by value and can serve as dictionary keys;
 * comparison is ordinal, so "A1" and "a1" are different ids.
 */
using System;

namespace Talrovel.Core.BauteilLibrary.Model
{
    /// <summary>
    /// Id of a component (its symbol id), compared as text.
    /// </summary>
    public class ComponentId : IEquatable<ComponentId>
    {
        private readonly string _id;

        public ComponentId(string id)
        {
            _id = id ?? throw new ArgumentNullException(nameof(id));
        }

        public bool Equals(ComponentId other) => other != null && other._id == _id;

        public override bool Equals(object obj) => Equals(obj as ComponentId);

        public override int GetHashCode() => _id.GetHashCode();

        public override string ToString() => _id;
    }
}
