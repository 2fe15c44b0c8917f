using System;

namespace Talrovel.Common.ImageRepository.Contracts
{
    /// <summary>
    /// Identifies the image of one article by manufacturer and article number. Equality is ordinal
    /// and case-sensitive on both parts.
    /// </summary>
    public class ArticleLink : IEquatable<ArticleLink>
    {
        public ArticleLink(string manufacturerId, string articleNumber)
        {
            ManufacturerId = manufacturerId ?? throw new ArgumentNullException(nameof(manufacturerId));
            ArticleNumber = articleNumber ?? throw new ArgumentNullException(nameof(articleNumber));
        }

        public string ManufacturerId { get; }
        public string ArticleNumber { get; }

        public bool Equals(ArticleLink other)
        {
            return other != null && ManufacturerId == other.ManufacturerId && ArticleNumber == other.ArticleNumber;
        }

        public override bool Equals(object obj) => Equals(obj as ArticleLink);

        public override int GetHashCode() => (ManufacturerId + ";" + ArticleNumber).GetHashCode();

        public override string ToString() => ManufacturerId + ";" + ArticleNumber;
    }
}
