using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// Hauptdatenprodukt
    /// </summary>
    [DataContract(Name = "ProductSeriesInfo")]
    public class ProductSeriesInfo : IEquatable<ProductSeriesInfo>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSeriesInfo" /> class.
        /// </summary>
        /// <param name="id">Product Series Id</param>
        /// <param name="displayName">Display Name for Pump Selection Search</param>
        /// <param name="articleCount">Number of Articles in the product series</param>
        /// <param name="manufacturerIds">Manufacturer Ids of the product series</param>
        /// <param name="representative">representative.</param>
        /// <param name="numberOfRemovedArticles">Help: EXPERIMENTAL.</param>
        /// <param name="ownerManufacturerId">Owner Manufacturer Id</param>
        public ProductSeriesInfo(string id = default(string), string displayName = default(string), int articleCount = default(int), List<string> manufacturerIds = default(List<string>), ArticleLink representative = default(ArticleLink), int numberOfRemovedArticles = default(int), string ownerManufacturerId = default(string))
        {
            this.Id = id;
            this.DisplayName = displayName;
            this.ArticleCount = articleCount;
            this.ManufacturerIds = manufacturerIds;
            this.Representative = representative;
            this.NumberOfRemovedArticles = numberOfRemovedArticles;
            this.OwnerManufacturerId = ownerManufacturerId;
        }
        
        /// <summary>
        /// Product Series Id
        /// </summary>
        /// <value>Product Series Id</value>
        [DataMember(Name="id", EmitDefaultValue=true)]
        public string Id { get; set; }

        /// <summary>
        /// Display Name for Pump Selection Search
        /// </summary>
        /// <value>Display Name for Pump Selection Search</value>
        [DataMember(Name="displayName", EmitDefaultValue=true)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Number of Articles in the product series
        /// </summary>
        /// <value>Number of Articles in the product series</value>
        [DataMember(Name="articleCount", EmitDefaultValue=false)]
        public int ArticleCount { get; set; }

        /// <summary>
        /// Manufacturer Ids of the product series
        /// </summary>
        /// <value>Manufacturer Ids of the product series</value>
        [DataMember(Name="manufacturerIds", EmitDefaultValue=true)]
        public List<string> ManufacturerIds { get; set; }

        /// <summary>
        /// Gets or Sets Representative
        /// </summary>
        [DataMember(Name="representative", EmitDefaultValue=false)]
        public ArticleLink Representative { get; set; }

        /// <summary>
        /// Help: EXPERIMENTAL
        /// </summary>
        /// <value>Help: EXPERIMENTAL</value>
        [DataMember(Name="numberOfRemovedArticles", EmitDefaultValue=false)]
        public int NumberOfRemovedArticles { get; set; }

        /// <summary>
        /// Owner Manufacturer Id
        /// </summary>
        /// <value>Owner Manufacturer Id</value>
        [DataMember(Name="ownerManufacturerId", EmitDefaultValue=true)]
        public string OwnerManufacturerId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ProductSeriesInfo {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  DisplayName: ").Append(DisplayName).Append("\n");
            sb.Append("  ArticleCount: ").Append(ArticleCount).Append("\n");
            sb.Append("  ManufacturerIds: ").Append(ManufacturerIds).Append("\n");
            sb.Append("  Representative: ").Append(Representative).Append("\n");
            sb.Append("  NumberOfRemovedArticles: ").Append(NumberOfRemovedArticles).Append("\n");
            sb.Append("  OwnerManufacturerId: ").Append(OwnerManufacturerId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ProductSeriesInfo);
        }

        /// <summary>
        /// Returns true if ProductSeriesInfo instances are equal
        /// </summary>
        /// <param name="input">Instance of ProductSeriesInfo to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ProductSeriesInfo input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.DisplayName == input.DisplayName ||
                    (this.DisplayName != null &&
                    this.DisplayName.Equals(input.DisplayName))
                ) && 
                (
                    this.ArticleCount == input.ArticleCount ||
                    (this.ArticleCount.Equals(input.ArticleCount))
                ) && 
                (
                    this.ManufacturerIds == input.ManufacturerIds ||
                    this.ManufacturerIds != null &&
                    input.ManufacturerIds != null &&
                    this.ManufacturerIds.SequenceEqual(input.ManufacturerIds)
                ) && 
                (
                    this.Representative == input.Representative ||
                    (this.Representative != null &&
                    this.Representative.Equals(input.Representative))
                ) && 
                (
                    this.NumberOfRemovedArticles == input.NumberOfRemovedArticles ||
                    (this.NumberOfRemovedArticles.Equals(input.NumberOfRemovedArticles))
                ) && 
                (
                    this.OwnerManufacturerId == input.OwnerManufacturerId ||
                    (this.OwnerManufacturerId != null &&
                    this.OwnerManufacturerId.Equals(input.OwnerManufacturerId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.DisplayName != null)
                    hashCode = hashCode * 59 + this.DisplayName.GetHashCode();
                hashCode = hashCode * 59 + this.ArticleCount.GetHashCode();
                if (this.ManufacturerIds != null)
                    hashCode = hashCode * 59 + this.ManufacturerIds.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));
                if (this.Representative != null)
                    hashCode = hashCode * 59 + this.Representative.GetHashCode();
                hashCode = hashCode * 59 + this.NumberOfRemovedArticles.GetHashCode();
                if (this.OwnerManufacturerId != null)
                    hashCode = hashCode * 59 + this.OwnerManufacturerId.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

}
