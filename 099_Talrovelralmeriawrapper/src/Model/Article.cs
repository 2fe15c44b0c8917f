/*
 * Defines the Article data model. Its fields are mutable, Json.NET reads and writes them under
 * their DataMember names, and the nested QuantityUnitEnum is serialized by name. The constructor
 * copies each optional argument into its property. After that, ToString, ToJson, Equals and
 * GetHashCode all read those same properties and share no other state. Equals compares field by
 * field, with lists compared item by item in order. GetHashCode folds the same fields, using the
 * private ListHashCode helper for lists, so equal instances hash alike as long as the nested
 * types' own Equals and GetHashCode agree. Validation reports nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// Marked as a data contract, so Json.NET serializes only members carrying DataMember and uses
    /// their Name values as JSON keys. The QuantityUnitEnum numbers start at 1, so a zero value is
    /// no named member; the property is nullable and null stands for no unit. Instances are mutable
    /// and their hash depends on every field, so an Article changed after being added to a hash set
    /// or used as a dictionary key may no longer be found there.
    /// </summary>
    [DataContract(Name = "Article")]
    public class Article : IEquatable<Article>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets QuantityUnit
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum QuantityUnitEnum
        {
            /// <summary>
            /// Enum Pieces for value: Pieces
            /// </summary>
            [EnumMember(Value = "Pieces")]
            Pieces = 1,

            /// <summary>
            /// Enum Set for value: Set
            /// </summary>
            [EnumMember(Value = "Set")]
            Set = 2,

            /// <summary>
            /// Enum Meter for value: Meter
            /// </summary>
            [EnumMember(Value = "Meter")]
            Meter = 3,

            /// <summary>
            /// Enum SquareMeter for value: SquareMeter
            /// </summary>
            [EnumMember(Value = "SquareMeter")]
            SquareMeter = 4,

            /// <summary>
            /// Enum CubicMeter for value: CubicMeter
            /// </summary>
            [EnumMember(Value = "CubicMeter")]
            CubicMeter = 5,

            /// <summary>
            /// Enum Kilogram for value: Kilogram
            /// </summary>
            [EnumMember(Value = "Kilogram")]
            Kilogram = 6,

            /// <summary>
            /// Enum Pair for value: Pair
            /// </summary>
            [EnumMember(Value = "Pair")]
            Pair = 7,

            /// <summary>
            /// Enum Carton for value: Carton
            /// </summary>
            [EnumMember(Value = "Carton")]
            Carton = 8,

            /// <summary>
            /// Enum Liter for value: Liter
            /// </summary>
            [EnumMember(Value = "Liter")]
            Liter = 9,

            /// <summary>
            /// Enum Roll for value: Roll
            /// </summary>
            [EnumMember(Value = "Roll")]
            Roll = 10,

            /// <summary>
            /// Enum Can for value: Can
            /// </summary>
            [EnumMember(Value = "Can")]
            Can = 11,

            /// <summary>
            /// Enum Pack for value: Pack
            /// </summary>
            [EnumMember(Value = "Pack")]
            Pack = 12,

            /// <summary>
            /// Enum SquareCentimeter for value: SquareCentimeter
            /// </summary>
            [EnumMember(Value = "SquareCentimeter")]
            SquareCentimeter = 13,

            /// <summary>
            /// Enum Invalid for value: Invalid
            /// </summary>
            [EnumMember(Value = "Invalid")]
            Invalid = 14        }
        /// <summary>
        /// Gets or Sets QuantityUnit
        /// </summary>
        [DataMember(Name="quantityUnit", EmitDefaultValue=true)]
        public QuantityUnitEnum? QuantityUnit { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="Article" /> class.
        /// </summary>
        /// <param name="articleLink">ArticleLink.</param>
        /// <param name="commodityGroupId">CommodityGroupId.</param>
        /// <param name="commodityGroupText">CommodityGroupText.</param>
        /// <param name="dimensionText">DimensionText.</param>
        /// <param name="discountGroup">DiscountGroup.</param>
        /// <param name="eanNumber">EanNumber.</param>
        /// <param name="fileReferences">FileReferences.</param>
        /// <param name="hasAccessories">HasAccessories.</param>
        /// <param name="hasCharacteristicImage">HasCharacteristicImage.</param>
        /// <param name="imageSource">ImageSource.</param>
        /// <param name="isReferencedAsAccessory">IsReferencedAsAccessory.</param>
        /// <param name="languageId">LanguageId.</param>
        /// <param name="longText">LongText.</param>
        /// <param name="mainCommodityGroupId">MainCommodityGroupId.</param>
        /// <param name="mainCommodityGroupText">MainCommodityGroupText.</param>
        /// <param name="mainParts">MainParts.</param>
        /// <param name="predecessors">Predecessors.</param>
        /// <param name="priceHistory">PriceHistory.</param>
        /// <param name="priceUnit">PriceUnit.</param>
        /// <param name="quantityUnit">QuantityUnit.</param>
        /// <param name="quantityUnitDisplayName">QuantityUnitDisplayName.</param>
        /// <param name="shortText1">ShortText1.</param>
        /// <param name="shortText2">ShortText2.</param>
        /// <param name="sparePartRows">SparePartRows.</param>
        /// <param name="successors">Successors.</param>
        /// <param name="technicalData">TechnicalData.</param>
        /// <param name="rank">Rank.</param>
        public Article(ArticleLink articleLink = null, string commodityGroupId = null, string commodityGroupText = null, string dimensionText = null, string discountGroup = null, string eanNumber = null, List<FileReference> fileReferences = null, bool hasAccessories = false, bool hasCharacteristicImage = false, string imageSource = null, bool isReferencedAsAccessory = false,
            string languageId = null,string longText = null, string mainCommodityGroupId = null, string mainCommodityGroupText = null, List<MainPartRow> mainParts = null, List<ArticleLink> predecessors = null, Prices priceHistory = null, string priceUnit = null, QuantityUnitEnum? quantityUnit = null, string quantityUnitDisplayName = null, string shortText1 = null, string shortText2 = null, List<SparePartRow> sparePartRows = null, List<ArticleLink> successors = null, TechnicalData technicalData = null, int rank = default(int))
        {
            // Every argument is optional, so new Article() yields an instance with all references
            // null, the three flags false, QuantityUnit null and Rank 0. Assignment order has no
            // effect because the properties are plain auto-properties with no side effects.
            this.ArticleLink = articleLink;
            this.CommodityGroupId = commodityGroupId;
            this.CommodityGroupText = commodityGroupText;
            this.DimensionText = dimensionText;
            this.DiscountGroup = discountGroup;
            this.EanNumber = eanNumber;
            // The list is stored by reference, not copied, so items the caller adds or removes
            // later show up in this Article, change what Equals returns and change its hash code.
            this.FileReferences = fileReferences;
            // The three flags are plain bools defaulting to false; their DataMember keeps
            // EmitDefaultValue=true, so false is still written to JSON rather than dropped.
            this.HasAccessories = hasAccessories;
            this.HasCharacteristicImage = hasCharacteristicImage;
            this.ImageSource = imageSource;
            this.IsReferencedAsAccessory = isReferencedAsAccessory;
            this.LanguageId = languageId;
            this.LongText = longText;
            this.MainCommodityGroupId = mainCommodityGroupId;
            this.MainCommodityGroupText = mainCommodityGroupText;
            // MainParts, Predecessors, SparePartRows and Successors are stored by reference in the
            // same way, so the same sharing with the caller applies to them.
            this.MainParts = mainParts;
            this.Predecessors = predecessors;
            // PriceHistory, like ArticleLink and TechnicalData, is marked EmitDefaultValue=false,
            // so when it is null its key is left out of the JSON instead of being written as null.
            this.PriceHistory = priceHistory;
            this.PriceUnit = priceUnit;
            // A null unit stays null rather than being mapped to a member; with
            // EmitDefaultValue=true it is written as a JSON null, while a set value goes out as
            // its EnumMember text, such as "Meter", not as the number 3.
            this.QuantityUnit = quantityUnit;
            this.QuantityUnitDisplayName = quantityUnitDisplayName;
            this.ShortText1 = shortText1;
            this.ShortText2 = shortText2;
            this.SparePartRows = sparePartRows;
            this.Successors = successors;
            this.TechnicalData = technicalData;
            // Rank defaults to 0, and because its DataMember has EmitDefaultValue=false a rank of
            // 0 is left out of the JSON, so a reader cannot tell an explicit 0 from an unset rank.
            this.Rank = rank;
        }
        
        /// <summary>
        /// Gets or Sets ArticleLink
        /// </summary>
        [DataMember(Name="articleLink", EmitDefaultValue=false)]
        public ArticleLink ArticleLink { get; set; }

        /// <summary>
        /// Gets or Sets CommodityGroupId
        /// </summary>
        [DataMember(Name="commodityGroupId", EmitDefaultValue=true)]
        public string CommodityGroupId { get; set; }

        /// <summary>
        /// Gets or Sets CommodityGroupText
        /// </summary>
        [DataMember(Name="commodityGroupText", EmitDefaultValue=true)]
        public string CommodityGroupText { get; set; }

        /// <summary>
        /// Gets or Sets DimensionText
        /// </summary>
        [DataMember(Name="dimensionText", EmitDefaultValue=true)]
        public string DimensionText { get; set; }

        /// <summary>
        /// Gets or Sets DiscountGroup
        /// </summary>
        [DataMember(Name="discountGroup", EmitDefaultValue=true)]
        public string DiscountGroup { get; set; }

        /// <summary>
        /// Gets or Sets EanNumber
        /// </summary>
        [DataMember(Name="eanNumber", EmitDefaultValue=true)]
        public string EanNumber { get; set; }

        /// <summary>
        /// Gets or Sets FileReferences
        /// </summary>
        [DataMember(Name="fileReferences", EmitDefaultValue=true)]
        public List<FileReference> FileReferences { get; set; }

        /// <summary>
        /// Gets or Sets HasAccessories
        /// </summary>
        [DataMember(Name="hasAccessories", EmitDefaultValue=true)]
        public bool HasAccessories { get; set; }

        /// <summary>
        /// Gets or Sets HasCharacteristicImage
        /// </summary>
        [DataMember(Name="hasCharacteristicImage", EmitDefaultValue=true)]
        public bool HasCharacteristicImage { get; set; }

        /// <summary>
        /// Gets or Sets ImageSource
        /// </summary>
        [DataMember(Name="imageSource", EmitDefaultValue=true)]
        public string ImageSource { get; set; }

        /// <summary>
        /// Gets or Sets IsReferencedAsAccessory
        /// </summary>
        [DataMember(Name="isReferencedAsAccessory", EmitDefaultValue=true)]
        public bool IsReferencedAsAccessory { get; set; }

        /// <summary>
        /// Gets or Sets LanguageId
        /// </summary>
        [DataMember(Name="languageId", EmitDefaultValue=true)]
        public string LanguageId { get; set; }

        /// <summary>
        /// Gets or Sets LongText
        /// </summary>
        [DataMember(Name="longText", EmitDefaultValue=true)]
        public string LongText { get; set; }

        /// <summary>
        /// Gets or Sets MainCommodityGroupId
        /// </summary>
        [DataMember(Name="mainCommodityGroupId", EmitDefaultValue=true)]
        public string MainCommodityGroupId { get; set; }

        /// <summary>
        /// Gets or Sets MainCommodityGroupText
        /// </summary>
        [DataMember(Name="mainCommodityGroupText", EmitDefaultValue=true)]
        public string MainCommodityGroupText { get; set; }

        /// <summary>
        /// Gets or Sets MainParts
        /// </summary>
        [DataMember(Name="mainParts", EmitDefaultValue=true)]
        public List<MainPartRow> MainParts { get; set; }

        /// <summary>
        /// Gets or Sets Predecessors
        /// </summary>
        [DataMember(Name="predecessors", EmitDefaultValue=true)]
        public List<ArticleLink> Predecessors { get; set; }

        /// <summary>
        /// Gets or Sets PriceHistory
        /// </summary>
        [DataMember(Name="priceHistory", EmitDefaultValue=false)]
        public Prices PriceHistory { get; set; }

        /// <summary>
        /// Gets or Sets PriceUnit
        /// </summary>
        [DataMember(Name="priceUnit", EmitDefaultValue=true)]
        public string PriceUnit { get; set; }


        /// <summary>
        /// Gets or Sets QuantityUnitDisplayName
        /// </summary>
        [DataMember(Name="quantityUnitDisplayName", EmitDefaultValue=true)]
        public string QuantityUnitDisplayName { get; set; }

        /// <summary>
        /// Gets or Sets ShortText1
        /// </summary>
        [DataMember(Name="shortText1", EmitDefaultValue=true)]
        public string ShortText1 { get; set; }

        /// <summary>
        /// Gets or Sets ShortText2
        /// </summary>
        [DataMember(Name="shortText2", EmitDefaultValue=true)]
        public string ShortText2 { get; set; }

        /// <summary>
        /// Gets or Sets SparePartRows
        /// </summary>
        [DataMember(Name="sparePartRows", EmitDefaultValue=true)]
        public List<SparePartRow> SparePartRows { get; set; }

        /// <summary>
        /// Gets or Sets Successors
        /// </summary>
        [DataMember(Name="successors", EmitDefaultValue=true)]
        public List<ArticleLink> Successors { get; set; }

        /// <summary>
        /// Gets or Sets TechnicalData
        /// </summary>
        [DataMember(Name="technicalData", EmitDefaultValue=false)]
        public TechnicalData TechnicalData { get; set; }
        
        
        
        /// <summary>
        /// Gets or Sets Rank
        /// </summary>
        [DataMember(Name="rank", EmitDefaultValue=false)]
        public int Rank { get; set; }
      

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text dump with one "Name: value" line per property, in the same
            // order as the constructor parameters. A null string or reference appends nothing, so
            // a null field shows as an empty value after the colon.
            var sb = new StringBuilder();
            sb.Append("class Article {\n");
            // ArticleLink's own ToString returns a multi-line block ending in a newline, so this
            // entry spans several lines followed by an empty line, and its inner lines are not
            // indented any deeper than the outer ones.
            sb.Append("  ArticleLink: ").Append(ArticleLink).Append("\n");
            // Strings are appended as they are, with no quoting or escaping, so an embedded
            // newline in a text field breaks the one-line-per-field layout.
            sb.Append("  CommodityGroupId: ").Append(CommodityGroupId).Append("\n");
            sb.Append("  CommodityGroupText: ").Append(CommodityGroupText).Append("\n");
            sb.Append("  DimensionText: ").Append(DimensionText).Append("\n");
            sb.Append("  DiscountGroup: ").Append(DiscountGroup).Append("\n");
            sb.Append("  EanNumber: ").Append(EanNumber).Append("\n");
            // Appending a List uses the list's own ToString, which gives the generic type name
            // rather than the items, so the file references themselves never appear in this text;
            // the same holds for the other list fields.
            sb.Append("  FileReferences: ").Append(FileReferences).Append("\n");
            // Booleans append as True or False.
            sb.Append("  HasAccessories: ").Append(HasAccessories).Append("\n");
            sb.Append("  HasCharacteristicImage: ").Append(HasCharacteristicImage).Append("\n");
            sb.Append("  ImageSource: ").Append(ImageSource).Append("\n");
            sb.Append("  IsReferencedAsAccessory: ").Append(IsReferencedAsAccessory).Append("\n");
            sb.Append("  LanguageId: ").Append(LanguageId).Append("\n");
            sb.Append("  LongText: ").Append(LongText).Append("\n");
            sb.Append("  MainCommodityGroupId: ").Append(MainCommodityGroupId).Append("\n");
            sb.Append("  MainCommodityGroupText: ").Append(MainCommodityGroupText).Append("\n");
            sb.Append("  MainParts: ").Append(MainParts).Append("\n");
            sb.Append("  Predecessors: ").Append(Predecessors).Append("\n");
            sb.Append("  PriceHistory: ").Append(PriceHistory).Append("\n");
            sb.Append("  PriceUnit: ").Append(PriceUnit).Append("\n");
            // The nullable enum is boxed on Append: null appends nothing and a set value appends
            // the member name, for example Kilogram, not its number.
            sb.Append("  QuantityUnit: ").Append(QuantityUnit).Append("\n");
            sb.Append("  QuantityUnitDisplayName: ").Append(QuantityUnitDisplayName).Append("\n");
            sb.Append("  ShortText1: ").Append(ShortText1).Append("\n");
            sb.Append("  ShortText2: ").Append(ShortText2).Append("\n");
            sb.Append("  SparePartRows: ").Append(SparePartRows).Append("\n");
            sb.Append("  Successors: ").Append(Successors).Append("\n");
            sb.Append("  TechnicalData: ").Append(TechnicalData).Append("\n");
            // Rank is always printed, 0 included, unlike the JSON output where a rank of 0 is
            // dropped.
            sb.Append("  Rank: ").Append(Rank).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes through Json.NET with indentation. Because the class is a data contract,
            // the keys are the DataMember names such as "quantityUnit", and the enum goes through
            // StringEnumConverter as its EnumMember text. The method is virtual, so a subclass can
            // change the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null both for null and for any object that is not an Article, and
            // the typed overload returns false for null, so such comparisons are always false. A
            // subclass instance passes the cast and is compared on the Article fields only.
            return this.Equals(input as Article);
        }

        /// <summary>
        /// Returns true if Article instances are equal
        /// </summary>
        /// <param name="input">Instance of Article to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Article input)
        {
            // Checking for null first keeps the member accesses below from throwing. There is no
            // same-reference shortcut, so comparing an instance with itself still walks every
            // field.
            if (input == null)
                return false;

            // Each field test is joined with &&, so the walk stops at the first difference. For
            // reference fields the pattern accepts the same reference or both null, then falls
            // back to Equals on this side's value, so null here against non-null there is unequal.
            // Strings compare by ordinal value, and ArticleLink compares its two strings. Lists
            // must both be non-null and hold equal items in the same order, so a null list and an
            // empty one differ, and [A, B] differs from [B, A]. For QuantityUnit, null equals only
            // null.
            return 
                (
                    this.ArticleLink == input.ArticleLink ||
                    (this.ArticleLink != null &&
                    this.ArticleLink.Equals(input.ArticleLink))
                ) && 
                (
                    this.CommodityGroupId == input.CommodityGroupId ||
                    (this.CommodityGroupId != null &&
                    this.CommodityGroupId.Equals(input.CommodityGroupId))
                ) && 
                (
                    this.CommodityGroupText == input.CommodityGroupText ||
                    (this.CommodityGroupText != null &&
                    this.CommodityGroupText.Equals(input.CommodityGroupText))
                ) && 
                (
                    this.DimensionText == input.DimensionText ||
                    (this.DimensionText != null &&
                    this.DimensionText.Equals(input.DimensionText))
                ) && 
                (
                    this.DiscountGroup == input.DiscountGroup ||
                    (this.DiscountGroup != null &&
                    this.DiscountGroup.Equals(input.DiscountGroup))
                ) && 
                (
                    this.EanNumber == input.EanNumber ||
                    (this.EanNumber != null &&
                    this.EanNumber.Equals(input.EanNumber))
                ) && 
                (
                    this.FileReferences == input.FileReferences ||
                    this.FileReferences != null &&
                    input.FileReferences != null &&
                    this.FileReferences.SequenceEqual(input.FileReferences)
                ) && 
                (
                    this.HasAccessories == input.HasAccessories ||
                    (this.HasAccessories.Equals(input.HasAccessories))
                ) && 
                (
                    this.HasCharacteristicImage == input.HasCharacteristicImage ||
                    (this.HasCharacteristicImage.Equals(input.HasCharacteristicImage))
                ) && 
                (
                    this.ImageSource == input.ImageSource ||
                    (this.ImageSource != null &&
                    this.ImageSource.Equals(input.ImageSource))
                ) && 
                (
                    this.IsReferencedAsAccessory == input.IsReferencedAsAccessory ||
                    (this.IsReferencedAsAccessory.Equals(input.IsReferencedAsAccessory))
                ) && 
                (
                    this.LanguageId == input.LanguageId ||
                    (this.LanguageId != null &&
                    this.LanguageId.Equals(input.LanguageId))
                ) && 
                (
                    this.LongText == input.LongText ||
                    (this.LongText != null &&
                    this.LongText.Equals(input.LongText))
                ) && 
                (
                    this.MainCommodityGroupId == input.MainCommodityGroupId ||
                    (this.MainCommodityGroupId != null &&
                    this.MainCommodityGroupId.Equals(input.MainCommodityGroupId))
                ) && 
                (
                    this.MainCommodityGroupText == input.MainCommodityGroupText ||
                    (this.MainCommodityGroupText != null &&
                    this.MainCommodityGroupText.Equals(input.MainCommodityGroupText))
                ) && 
                (
                    this.MainParts == input.MainParts ||
                    this.MainParts != null &&
                    input.MainParts != null &&
                    this.MainParts.SequenceEqual(input.MainParts)
                ) && 
                (
                    this.Predecessors == input.Predecessors ||
                    this.Predecessors != null &&
                    input.Predecessors != null &&
                    this.Predecessors.SequenceEqual(input.Predecessors)
                ) && 
                (
                    this.PriceHistory == input.PriceHistory ||
                    (this.PriceHistory != null &&
                    this.PriceHistory.Equals(input.PriceHistory))
                ) && 
                (
                    this.PriceUnit == input.PriceUnit ||
                    (this.PriceUnit != null &&
                    this.PriceUnit.Equals(input.PriceUnit))
                ) && 
                (
                    this.QuantityUnit == input.QuantityUnit ||
                    (this.QuantityUnit.Equals(input.QuantityUnit))
                ) && 
                (
                    this.QuantityUnitDisplayName == input.QuantityUnitDisplayName ||
                    (this.QuantityUnitDisplayName != null &&
                    this.QuantityUnitDisplayName.Equals(input.QuantityUnitDisplayName))
                ) && 
                (
                    this.ShortText1 == input.ShortText1 ||
                    (this.ShortText1 != null &&
                    this.ShortText1.Equals(input.ShortText1))
                ) && 
                (
                    this.ShortText2 == input.ShortText2 ||
                    (this.ShortText2 != null &&
                    this.ShortText2.Equals(input.ShortText2))
                ) && 
                (
                    this.SparePartRows == input.SparePartRows ||
                    this.SparePartRows != null &&
                    input.SparePartRows != null &&
                    this.SparePartRows.SequenceEqual(input.SparePartRows)
                ) && 
                (
                    this.Successors == input.Successors ||
                    this.Successors != null &&
                    input.Successors != null &&
                    this.Successors.SequenceEqual(input.Successors)
                ) && 
                (
                    this.TechnicalData == input.TechnicalData ||
                    (this.TechnicalData != null &&
                    this.TechnicalData.Equals(input.TechnicalData))
                ) &&
                (
                    this.Rank == input.Rank ||
                    this.Rank.Equals(input.Rank)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wrapping matters even if the project turns on checked arithmetic, because this block
            // overrides it; a hash of an ordinary Article passes int.MaxValue within a few fields.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and, for each included field, multiplies by 59 and adds that
                // field's hash, so field order matters. Worked for new Article(): all references
                // are null and skipped; the three false flags add 0, giving 2419, 142721 and
                // 8420539; the null QuantityUnit adds 0 for 496811801; Rank 0 gives 29311896259,
                // which wraps to -752874813.
                int hashCode = 41;
                // Null reference fields are skipped rather than mixed in. This stays consistent
                // with Equals, which calls two instances equal only when the same fields are null
                // on both sides.
                if (this.ArticleLink != null)
                    hashCode = hashCode * 59 + this.ArticleLink.GetHashCode();
                if (this.CommodityGroupId != null)
                    hashCode = hashCode * 59 + this.CommodityGroupId.GetHashCode();
                if (this.CommodityGroupText != null)
                    hashCode = hashCode * 59 + this.CommodityGroupText.GetHashCode();
                if (this.DimensionText != null)
                    hashCode = hashCode * 59 + this.DimensionText.GetHashCode();
                if (this.DiscountGroup != null)
                    hashCode = hashCode * 59 + this.DiscountGroup.GetHashCode();
                if (this.EanNumber != null)
                    hashCode = hashCode * 59 + this.EanNumber.GetHashCode();
                // Lists go through ListHashCode, which hashes their items in order to match the
                // ordered SequenceEqual in Equals. A List's own GetHashCode is per instance and
                // would give two equal Articles different hashes.
                if (this.FileReferences != null)
                    hashCode = hashCode * 59 + ListHashCode(this.FileReferences);
                // Value-type fields are always mixed in, with no null check; a bool hashes to 1
                // for true and 0 for false.
                hashCode = hashCode * 59 + this.HasAccessories.GetHashCode();
                hashCode = hashCode * 59 + this.HasCharacteristicImage.GetHashCode();
                if (this.ImageSource != null)
                    hashCode = hashCode * 59 + this.ImageSource.GetHashCode();
                hashCode = hashCode * 59 + this.IsReferencedAsAccessory.GetHashCode();
                if (this.LanguageId != null)
                    hashCode = hashCode * 59 + this.LanguageId.GetHashCode();
                if (this.LongText != null)
                    hashCode = hashCode * 59 + this.LongText.GetHashCode();
                if (this.MainCommodityGroupId != null)
                    hashCode = hashCode * 59 + this.MainCommodityGroupId.GetHashCode();
                if (this.MainCommodityGroupText != null)
                    hashCode = hashCode * 59 + this.MainCommodityGroupText.GetHashCode();
                if (this.MainParts != null)
                    hashCode = hashCode * 59 + ListHashCode(this.MainParts);
                if (this.Predecessors != null)
                    hashCode = hashCode * 59 + ListHashCode(this.Predecessors);
                if (this.PriceHistory != null)
                    hashCode = hashCode * 59 + this.PriceHistory.GetHashCode();
                if (this.PriceUnit != null)
                    hashCode = hashCode * 59 + this.PriceUnit.GetHashCode();
                // The nullable enum needs no null check because a Nullable with no value hashes to
                // 0; a set value hashes as its underlying number, 1 through 14.
                hashCode = hashCode * 59 + this.QuantityUnit.GetHashCode();
                if (this.QuantityUnitDisplayName != null)
                    hashCode = hashCode * 59 + this.QuantityUnitDisplayName.GetHashCode();
                if (this.ShortText1 != null)
                    hashCode = hashCode * 59 + this.ShortText1.GetHashCode();
                if (this.ShortText2 != null)
                    hashCode = hashCode * 59 + this.ShortText2.GetHashCode();
                if (this.SparePartRows != null)
                    hashCode = hashCode * 59 + ListHashCode(this.SparePartRows);
                if (this.Successors != null)
                    hashCode = hashCode * 59 + ListHashCode(this.Successors);
                if (this.TechnicalData != null)
                    hashCode = hashCode * 59 + this.TechnicalData.GetHashCode();
                // Rank is an int, whose hash is the value itself, so Rank 3 adds exactly 3 after
                // the final multiplication.
                hashCode = hashCode * 59 + this.Rank.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Hashes a list by its items in order, starting at 41 and folding in each item with the
        /// same multiply-by-59 step as GetHashCode. The list must not be null, and every caller
        /// here checks that first. An empty list returns 41, and a list of two null items gives
        /// 41*59 = 2419, then 2419*59 = 142721.
        /// </summary>
        private static int ListHashCode<T>(List<T> list)
        {
            // Long lists overflow quickly, so the fold wraps here just as it does in GetHashCode.
            unchecked
            {
                int hash = 41;
                // Null items count as 0 instead of throwing, and position matters, so [x, null]
                // and [null, x] usually hash differently.
                foreach (var item in list)
                    hash = hash * 59 + (item == null ? 0 : item.GetHashCode());
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so running a DataAnnotations validator over an Article reports
            // nothing from this method. As an iterator it does no work until enumerated, and as an
            // explicit interface member it is reachable only through IValidatableObject.
            yield break;
        }
    }
}
