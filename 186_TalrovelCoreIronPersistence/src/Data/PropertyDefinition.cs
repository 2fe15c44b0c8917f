/*
 * Immutable pair of a name and a type that describes one block property, with value equality on
 * both parts.
 */
using System;

namespace Talrovel.Core.IronPersistence.Data
{
    public class PropertyDefinition : IEquatable<PropertyDefinition>
    {
        public PropertyDefinition(string name, Type type)
        {
            // Both parts are required, because equality and hashing use them without null checks.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Type = type ?? throw new ArgumentNullException(nameof(type));
        }


        public string Name { get; }

        public Type Type { get; }


        public bool Equals(PropertyDefinition other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Names compare ordinally and case-sensitively; types compare with Type.Equals.
            return string.Equals(Name, other.Name) && Equals(Type, other.Type);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // The runtime types must match exactly, so an instance of a subclass is never equal
            // through this overload.
            if (obj.GetType() != GetType())
                return false;

            return Equals((PropertyDefinition)obj);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode() ^ Type.GetHashCode();
        }

        public static bool operator ==(PropertyDefinition left, PropertyDefinition right)
        {
            // The static object.Equals handles null on either side, then calls the overridden
            // Equals.
            return Equals(left, right);
        }

        public static bool operator !=(PropertyDefinition left, PropertyDefinition right)
        {
            return !Equals(left, right);
        }
    }
}
