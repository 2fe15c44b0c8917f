/*
 * Immutable main commodity group holding its sub-groups, with equality and hashing on Id alone.
 * Description and sub-groups are ignored, so two groups with one id but different contents are
 * equal and collapse as set entries or dictionary keys.
 */
using System;
using System.Collections.Generic;
using Talrovel.Material.Articles.Contract;

namespace Talrovel.Material.Articles.Model
{
    public class MainCommodityGroup : IMainCommodityGroup, IEquatable<MainCommodityGroup>
    {
        public MainCommodityGroup(string id, string description, IEnumerable<ICommodityGroup> subCommodityGroups)
        {
            Id = id;
            Description = description;
            // Stores the sequence as given; a lazy query passed in is run again on each
            // enumeration.
            SubCommodityGroups = subCommodityGroups;
        }

        /// <inheritdoc />
        public string Id { get; }
        /// <inheritdoc />
        public string Description { get; }
        /// <inheritdoc />
        public IEnumerable<ICommodityGroup> SubCommodityGroups { get; }


        public bool Equals(MainCommodityGroup other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime type must match, so a subclass instance never equals a
            // MainCommodityGroup.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((MainCommodityGroup) obj);
        }

        public override int GetHashCode()
        {
            // A null Id hashes to 0, and two groups with a null Id compare equal.
            return (Id != null ? Id.GetHashCode() : 0);
        }

        public static bool operator ==(MainCommodityGroup left, MainCommodityGroup right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(MainCommodityGroup left, MainCommodityGroup right)
        {
            return !Equals(left, right);
        }
    }
}
