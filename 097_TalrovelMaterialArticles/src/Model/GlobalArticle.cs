/*
 * Holds the full, assortment-independent data of one manufacturer article, with price histories
 * per assortment and optionally prices evaluated for a date. Both JSON libraries build it through
 * the link constructor and then fill the settable properties. The copy constructors instead copy
 * every public property through a reflected list cached once for the type. Identity is the article
 * link alone: equality, hashing and the operators compare links and ignore every other field.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text.Json.Serialization;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using JsonConstructorAttribute = Newtonsoft.Json.JsonConstructorAttribute;

namespace Talrovel.Material.Articles.Model
{
    [DebuggerDisplay("{ArticleLink.ManufacturerId}-{ArticleLink.ArticleNumber}: {ShortText1}")]
    public class GlobalArticle : IGlobalArticle, IEquatable<IGlobalArticle>
    {
        static GlobalArticle()
        {
            ArticlePropertyInfos = typeof(GlobalArticle).GetProperties();
        }

        /// <summary>
        /// Defaults to PriceHistories.Empty, so a new article does not start with a null price
        /// history set unless one is assigned.
        /// </summary>
        public PriceHistories PriceHistories { get; set; } = PriceHistories.Empty;

        /// <summary>
        /// Marked for both Newtonsoft.Json and System.Text.Json, so either serializer constructs
        /// through the link and then assigns the other properties through their setters; a missing
        /// link makes construction throw.
        /// </summary>
        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public GlobalArticle(ArticleLink articleLink)
        {
            ArticleLink = articleLink ?? throw new ArgumentNullException(nameof(articleLink));
        }

        public static PropertyInfo[] ArticlePropertyInfos { get; set; }

        /// <summary>
        /// Copies another article; a must be a GlobalArticle or subtype, because the reflected
        /// PropertyInfo objects belong to GlobalArticle and GetValue throws on objects of other
        /// types. With evaluatePricesAt set, prices are rebuilt from the copied histories for that
        /// instant; otherwise the PricesPerAssortment copied from the source is kept.
        /// </summary>
        public GlobalArticle(IGlobalArticle a, DateTime? evaluatePricesAt = null)
            : this(a.ArticleLink)
        {
            foreach (var propertyInfo in ArticlePropertyInfos)
            {
                // ArticleLink has no setter and was already set through this(a.ArticleLink), so
                // SetValue would throw here.
                if (propertyInfo.Name == nameof(ArticleLink))
                {
                    continue;
                }
                object value = propertyInfo.GetValue(a);

                propertyInfo.SetValue(this, value);
            }
            
            PriceHistories = a.PriceHistories;
            // Replaces the array reference copied by the loop with a shallow clone, so replacing
            // slots in the copy leaves the source untouched while the FileReference objects stay
            // shared; a null source stays null.
            FileReferences = a.FileReferences?.Clone() as FileReference[];
            if (evaluatePricesAt != null)
            {
                PricesPerAssortment = new PricesPerAssortment(evaluatePricesAt.Value, PriceHistories);
            }
        }

        /// <summary>
        /// Copies a without price evaluation, then swaps in another link, giving the copy a new
        /// identity for equality and hashing; the get-only ArticleLink can be assigned here because
        /// this is still a constructor.
        /// </summary>
        public GlobalArticle(IGlobalArticle a, ArticleLink link) : this(a)
        {
            ArticleLink = link;
        }

        #region Implementation of IGlobalArticle
        /// <inheritdoc />
        public ArticleLink ArticleLink { get; }
        /// <inheritdoc />
        public string ShortText1 { get; set; }
        /// <inheritdoc />
        public string ShortText2 { get; set; }
        /// <inheritdoc />
        public string LongText { get; set; }
        /// <inheritdoc />
        public string DimensionText { get; set; }
        /// <inheritdoc />
        public string DiscountGroup { get; set; }
        /// <inheritdoc />
        public string PriceUnit { get; set; }
        /// <inheritdoc />
        public QuantityUnit? QuantityUnit { get; set; }
        /// <inheritdoc />
        public string EanNumber { get; set; }
        /// <inheritdoc />
        public string CommodityGroupId { get; set; }
        /// <inheritdoc />
        public string MainCommodityGroupId { get; set; }
        /// <inheritdoc />
        public string CommodityGroupText { get; set; }
        /// <inheritdoc />
        public string MainCommodityGroupText { get; set; }
        /// <inheritdoc />
        public DateTime? DiscontinuedStart { get; set; }
        /// <inheritdoc />
        public double? HeightInMm { get; set; }
        /// <inheritdoc />
        public double? WidthInMm { get; set; }
        /// <inheritdoc />
        public double? DepthInMm { get; set; }
        /// <inheritdoc />
        public double? WeightInKg { get; set; }
        /// <inheritdoc />
        public FileReference[] FileReferences { get; set; }
        /// <inheritdoc />
        public ArticleLink[] Predecessors { get; set; }
        /// <inheritdoc />
        public ArticleLink[] Successors { get; set; }
        
        /// <inheritdoc />
        public bool HasAccessories { get; set; }
        /// <inheritdoc />
        public bool IsReferencedAsAccessory { get; set; }

        public string LanguageId { get; set; }
        public PricesPerAssortment PricesPerAssortment { get; set; }
        #endregion

        #region IEquatable
        public bool Equals(IGlobalArticle other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return ArticleLink.Equals(other.ArticleLink);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Unlike Equals(IGlobalArticle), this overload requires the exact same runtime type,
            // so a subclass instance never equals a GlobalArticle here.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((IGlobalArticle)(GlobalArticle)obj);
        }

        public override int GetHashCode()
        {
            return ArticleLink.GetHashCode();
        }
        /// <summary>
        /// Goes through object.Equals(left, right), which handles null on either side before
        /// calling the overridden Equals.
        /// </summary>
        public static bool operator ==(GlobalArticle left, GlobalArticle right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(GlobalArticle left, GlobalArticle right)
        {
            return !Equals(left, right);
        }
        #endregion
    }
}
