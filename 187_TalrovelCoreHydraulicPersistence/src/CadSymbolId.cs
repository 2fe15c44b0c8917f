/*
 * Value-based identifier wrapping a string: two ids are equal when their strings are equal, and
 * the hash code is the string's hash. The operators go through
 * EqualityComparer<CadSymbolId>.Default, so two null ids compare equal and a null id never equals
 * a non-null one.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Persistence
{
    public class CadSymbolId : IEquatable<CadSymbolId>
    {
        public string Value { get; }

        public CadSymbolId(string value)
        {
            Value = value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CadSymbolId);
        }

        public bool Equals(CadSymbolId other)
        {
            return other != null &&
                   Value == other.Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public static bool operator ==(CadSymbolId id1, CadSymbolId id2) => EqualityComparer<CadSymbolId>.Default.Equals(id1, id2);

        public static bool operator !=(CadSymbolId id1, CadSymbolId id2) => !(id1 == id2);
    }
}
