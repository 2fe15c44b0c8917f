/*
 * Pairs a label variable's ID with a display description. Instances sort by Description and are
 * equal only when both ID and Description match. ToString returns the ID, and Equals and
 * GetHashCode together let equal instances stand in for each other in hash-based collections.
 */
#region using

using System;

#endregion

namespace Talrovel.Studio.EntityModel.Beschriftung
{
    public class BeschriftungsVariable : IComparable
    {
        public BeschriftungsVariable(string id, string description)
        {
            ID = id;
            Description = description;
        }

        public string ID { get; private set; }

        public string Description { get; private set; }


        public int CompareTo(object obj)
        {
            BeschriftungsVariable variable = obj as BeschriftungsVariable;

            // A null argument or an object of another type compares as equal (0) instead of
            // throwing, so mixed lists can still be sorted.
            if (variable == null)
            {
                return 0;
            }

            // The ordinal comparison works by character code, so "Z" sorts before "a" and umlauts
            // come after all ASCII letters. A null Description sorts before any string.
            return String.CompareOrdinal(Description, variable.Description);
        }

        #region Zum Speichern im Repository notwendig

        public override string ToString()
        {
            return ID;
        }

        // Override the Object.Equals(object) method:
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            var other = obj as BeschriftungsVariable;

            if (other == null)
            {
                return false;
            }

            return Equals(ID, other.ID) && Equals(Description, other.Description);
        }

        // Override the Object.GetHashCode() method:
        public override int GetHashCode()
        {
            unchecked
            {
                // The ID hash is multiplied by 397 before the XOR, so swapping ID and Description
                // usually changes the hash. The unchecked block lets the product wrap around
                // instead of throwing.
                return ((ID == null ? 0 : ID.GetHashCode())*397) ^
                       (Description == null ? 0 : Description.GetHashCode());
            }
        }

        #endregion
    }
}
