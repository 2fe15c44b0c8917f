/*
 * Immutable reference from an article link to a file at a relative path, with a reference type, a
 * description and a language. Equality compares link, path, type and description, with invariant
 * culture for the strings. LanguageId is left out, so references that differ only in language are
 * equal and hash alike.
 */
using System;
using System.Diagnostics;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Contract
{
    [DebuggerDisplay("{ReferenceType}, {ArticleLink}, {RelativePath}, {Description} ({LanguageId})")]
    public class FileReference : IEquatable<FileReference>
    {
        public FileReference(ArticleLink articleLink, string relativePath, ReferenceType referenceType, string description, LanguageId languageId)
        {
            this.ArticleLink = articleLink;
            // Path and description must not be null, otherwise the constructor throws
            // ArgumentNullException, so every instance has both.
            this.RelativePath = relativePath ?? throw new ArgumentNullException(nameof(relativePath));
            this.ReferenceType = referenceType;
            this.Description = description ?? throw new ArgumentNullException(nameof(description));
            this.LanguageId = languageId;
        }

        public ArticleLink ArticleLink { get; }
        public string RelativePath { get; }
        public ReferenceType ReferenceType { get; }
        public string Description { get; }
        public LanguageId LanguageId { get; }

        #region Equatable
        public bool Equals(FileReference other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;

            return ArticleLink.Equals(other.ArticleLink)
                && string.Equals(this.RelativePath, other.RelativePath, StringComparison.InvariantCulture)
                && this.ReferenceType == other.ReferenceType
                && string.Equals(this.Description, other.Description, StringComparison.InvariantCulture);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;

            // The exact runtime type must match, so an instance never equals an instance of a
            // derived type.
            if (obj.GetType() != this.GetType()) return false;

            return Equals((FileReference)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the same four fields that Equals compares, each step multiplying by 397.
                // The unchecked block lets overflow wrap instead of throwing, and equal instances
                // get equal hashes.
                var hashCode = ArticleLink.GetHashCode();
                hashCode = (hashCode * 397) ^ StringComparer.InvariantCulture.GetHashCode(RelativePath);
                hashCode = (hashCode * 397) ^ (int)ReferenceType;
                hashCode = (hashCode * 397) ^ StringComparer.InvariantCulture.GetHashCode(Description);
                return hashCode;
            }
        }

        public static bool operator ==(FileReference left, FileReference right)
        {
            // Goes through object.Equals, so two nulls are equal and null against an instance is
            // unequal.
            return Equals(left, right);
        }

        public static bool operator !=(FileReference left, FileReference right)
        {
            return !Equals(left, right);
        }
        #endregion
    }
}
