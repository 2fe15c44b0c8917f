/*
 * Pairs an article link with a decimal quantity and a default-accessory flag, and gives it value
 * equality on link and count, so instances can be compared and deduplicated in sets and
 * dictionaries. The flag and the additional-condition list play no part in equality.
 */
using System;
using System.Collections.Generic;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Model
{
    public class ArticleLinkWithCount : IEquatable<ArticleLinkWithCount>
    {
        public ArticleLinkWithCount(ArticleLink link, decimal count, bool isDefaultAccessory)
        {
            Link = link;
            Count = count;
            IsDefaultAccessory = isDefaultAccessory;
        }
        public ArticleLink Link { get; }
        public decimal Count { get; }
        /// <summary>
        /// Mutable list handed out by reference; items added after construction still have no
        /// effect on equality or hashing.
        /// </summary>
        public List<string> AdditionalConditions { get; } = new List<string>();
        public bool IsDefaultAccessory { get; }

        public override string ToString()
        {
            return string.Format("{0}x '{1}'", Count, Link);
        }

        #region IEquatable
        public bool Equals(ArticleLinkWithCount other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return Link.Equals(other.Link) && Count == other.Count;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ArticleLinkWithCount;
            if (other == null)
            {
                return false;
            }
            {
                return Link.Equals(other.Link) && Count == other.Count;
            }
        }

        public override int GetHashCode()
        {
            // Hashing on the link alone stays consistent with Equals: 2x and 3x of one link share
            // a hash bucket but compare unequal.
            return Link.GetHashCode();
        }
        #endregion
    }
}
