/*
 * Immutable sortiment record whose identity is its Id alone: two instances with the same Id but
 * different names or currencies compare equal, and ToString shows the display name.
 */
using System;

namespace Talrovel.ralmeria.Export.Contracts
{
    public class SortimentData
    {
        public string Id { get; }
        public string DisplayName { get; }
        public string Currency { get; }

        public SortimentData(string id, string displayName, string currency)
        {
            Id = id;
            DisplayName = displayName;
            Currency = currency;
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SortimentData sortimentInfo))
            {
                return false;
            }
            return this.Id.Equals(sortimentInfo.Id);
        }

        /// <summary>
        /// Hashes Id only, matching Equals, so the record behaves consistently as a dictionary key
        /// or set member.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
    }
}
