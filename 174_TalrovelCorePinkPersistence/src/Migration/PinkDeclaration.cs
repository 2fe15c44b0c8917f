/*
 * Names one field by its type and its name, for use by migration instructions; two declarations
 * are equal when both strings match.
 */
using System;

namespace Talrovel.Core.PinkPersistence.Migration
{
    public class PinkDeclaration
    {
        public string Type { get; }
        public string Name { get; }

        public PinkDeclaration(string type, string name)
        {
            Type = type;
            Name = name;
        }

        public override string ToString()
        {
            // This is the "type name" shape that PinkMigrationIO.ParseDeclaration splits at its
            // first space.
            return Type + " " + Name;
        }

        public override int GetHashCode()
        {
            // A null Type or Name throws here.
            return Type.GetHashCode() ^ Name.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as PinkDeclaration;
            if (other == null) return false;
            if (Type != other.Type) return false;
            if (Name != other.Name) return false;
            return true;
        }
    }
}
