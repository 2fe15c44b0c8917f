/*
 * Holds the catalogue data of one article, identified only by its ArticleLink. It can be built
 * from a link alone, which both JSON libraries use when reading. It can also be copied from
 * another article by reflection over the properties collected once in the static constructor.
 * Equality and hashing look at the link alone, so two articles with the same link but different
 * texts or prices are equal.
 */
using System;
using System.Reflection;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Model
{
    /// <summary>
    /// Implementation of <see cref="IArticle"/>. Wraps an <see cref="ArticleLink"/>.
    /// </summary>
    public class Article : IArticle, IEquatable<IArticle>
    {
        /// <summary>
        /// Runs once before first use, so the copy constructor never has to query the type's
        /// properties again.
        /// </summary>
        static Article()
        {
            ArticlePropertyInfos = typeof(Article).GetProperties();
        }

        /// <summary>
        /// Starts as PriceHistory.Empty until the copy constructor or a caller assigns another
        /// value.
        /// </summary>
        public PriceHistory PriceHistory { get; set; } = PriceHistory.Empty;

        /// <summary>
        /// Constructs an instance of <see cref="Article"/>.
        /// </summary>
        /// <param name="articleLink"></param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="articleLink"/> is <pre>null</pre>.</exception>
        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public Article(ArticleLink articleLink)
        {
            // A null link is rejected here, so every constructed article, including one read from
            // JSON, has a link for equality and hashing.
            ArticleLink = articleLink ?? throw new ArgumentNullException(nameof(articleLink));
        }

        public static PropertyInfo[] ArticlePropertyInfos { get; set; }

        /// <summary>
        /// Constructs an instance of <see cref="Article"/>.
        /// </summary>
        /// <param name="a"></param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="a"/> is <pre>null</pre>.</exception>
        public Article(IArticle a) : this(a.ArticleLink)
        {
            // The property infos belong to Article, so the source must be an Article or a derived
            // instance for GetValue to succeed. Values are copied by reference, so arrays such as
            // Predecessors and Successors are shared with the source.
            foreach (PropertyInfo pi in ArticlePropertyInfos)
            {
                // ArticleLink has no setter and was already set by the chained constructor, so
                // SetValue on it would fail.
                if (pi.Name != nameof(ArticleLink))
                {
                    object value = pi.GetValue(a);
                    pi.SetValue(this, value);
                }
            }

            PriceHistory = a.PriceHistory;
            // This comes after the loop so that it overrides the copied value, which means a copy
            // never carries the source's file references.
            FileReferences = new FileReference[0];
        }

        #region Implementation of IArticle

        /// <inheritdoc/>
        public ArticleLink ArticleLink { get; }

        /// <inheritdoc/>
        public string ShortText1 { get; set; }

        /// <inheritdoc/>
        public string ShortText2 { get; set; }

        /// <inheritdoc/>
        public string LongText { get; set; }

        /// <inheritdoc/>
        public string DimensionText { get; set; }

        /// <inheritdoc/>
        public string DiscountGroup { get; set; }

        /// <inheritdoc/>
        public string PriceUnit { get; set; }

        /// <inheritdoc/>
        public QuantityUnit? QuantityUnit { get; set; }

        /// <summary>
        /// EAN number as string. Given the product of the EAN uniquely identifies the product, the type should actually
        /// be <c>int</c> or similar. However, EAN numbers do have leading zeros, so they <c>int</c> doesn't work. We cannot
        /// find any value in converting the the string to an <c>int</c> the converting it back to string with leading zeros,
        /// so to be safe we just leave the string as it is. When received from the SAP database, EAN numbers will always
        /// have the correct number of digits.
        /// </summary>
        /// <inheritdoc/>
        public string EanNumber { get; set; }

        /// <inheritdoc/>
        public string CommodityGroupId { get; set; }

        /// <inheritdoc/>
        public string MainCommodityGroupId { get; set; }

        /// <inheritdoc/>
        public string CommodityGroupText { get; set; }

        /// <inheritdoc/>
        public string MainCommodityGroupText { get; set; }

        /// <inheritdoc/>
        public FileReference[] FileReferences { get; set; }

        /// <inheritdoc/>
        public ArticleLink[] Predecessors { get; set; }

        /// <inheritdoc/>
        public ArticleLink[] Successors { get; set; }

        /// <inheritdoc/>
        public bool HasAccessories { get; set; }

        /// <inheritdoc/>
        public bool IsReferencedAsAccessory { get; set; }

        /// <inheritdoc/>
        public DateTime? DiscontinuedStart { get; set; }

        #endregion
        #region Equality

        /// <inheritdoc/>
        public bool Equals(IArticle other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Any IArticle implementation counts as equal when its link is equal.
            return ArticleLink.Equals(other.ArticleLink);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Unlike the IArticle overload, this one demands the exact same runtime type, so a
            // derived instance never equals a base Article here.
            if (obj.GetType() != GetType()) return false;
            return Equals((Article) obj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return ArticleLink.GetHashCode();
        }

        /// <inheritdoc/>
        public static bool operator ==(Article left, Article right)
        {
            // The static object.Equals handles nulls: two nulls are equal, one null against a
            // value is not, and otherwise it calls Equals(object).
            return Equals(left, right);
        }

        /// <inheritdoc/>
        public static bool operator !=(Article left, Article right)
        {
            return !Equals(left, right);
        }

        #endregion
    }
}
