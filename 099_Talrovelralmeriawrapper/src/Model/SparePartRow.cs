using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// Spare Part List Table Row
    /// </summary>
    [DataContract(Name = "SparePartRow")]
    public class SparePartRow : IEquatable<SparePartRow>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SparePartRow" /> class.
        /// </summary>
        /// <param name="position">Help: Position number of the spare part item in the parent BOM/Structure.</param>
        /// <param name="articleLink">articleLink.</param>
        /// <param name="shortText1">Help: Spare part Product item short text1.</param>
        /// <param name="shortText2">Help: Spare part Product item short text2.</param>
        /// <param name="prices">prices.</param>
        public SparePartRow(string position = default(string), ArticleLink articleLink = default(ArticleLink), string shortText1 = default(string), string shortText2 = default(string), Prices prices = default(Prices))
        {
            this.Position = position;
            this.ArticleLink = articleLink;
            this.ShortText1 = shortText1;
            this.ShortText2 = shortText2;
            this.Prices = prices;
        }
        
        /// <summary>
        /// Help: Position number of the spare part item in the parent BOM/Structure
        /// </summary>
        /// <value>Help: Position number of the spare part item in the parent BOM/Structure</value>
        [DataMember(Name="position", EmitDefaultValue=true)]
        public string Position { get; set; }

        /// <summary>
        /// Gets or Sets ArticleLink
        /// </summary>
        [DataMember(Name="articleLink", EmitDefaultValue=false)]
        public ArticleLink ArticleLink { get; set; }

        /// <summary>
        /// Help: Spare part Product item short text1
        /// </summary>
        /// <value>Help: Spare part Product item short text1</value>
        [DataMember(Name="shortText1", EmitDefaultValue=true)]
        public string ShortText1 { get; set; }

        /// <summary>
        /// Help: Spare part Product item short text2
        /// </summary>
        /// <value>Help: Spare part Product item short text2</value>
        [DataMember(Name="shortText2", EmitDefaultValue=true)]
        public string ShortText2 { get; set; }

        /// <summary>
        /// Gets or Sets Prices
        /// </summary>
        [DataMember(Name="prices", EmitDefaultValue=false)]
        public Prices Prices { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SparePartRow {\n");
            sb.Append("  Position: ").Append(Position).Append("\n");
            sb.Append("  ArticleLink: ").Append(ArticleLink).Append("\n");
            sb.Append("  ShortText1: ").Append(ShortText1).Append("\n");
            sb.Append("  ShortText2: ").Append(ShortText2).Append("\n");
            sb.Append("  Prices: ").Append(Prices).Append("\n");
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
            return this.Equals(input as SparePartRow);
        }

        /// <summary>
        /// Returns true if SparePartRow instances are equal
        /// </summary>
        /// <param name="input">Instance of SparePartRow to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SparePartRow input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.Position == input.Position ||
                    (this.Position != null &&
                    this.Position.Equals(input.Position))
                ) && 
                (
                    this.ArticleLink == input.ArticleLink ||
                    (this.ArticleLink != null &&
                    this.ArticleLink.Equals(input.ArticleLink))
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
                    this.Prices == input.Prices ||
                    (this.Prices != null &&
                    this.Prices.Equals(input.Prices))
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
                if (this.Position != null)
                    hashCode = hashCode * 59 + this.Position.GetHashCode();
                if (this.ArticleLink != null)
                    hashCode = hashCode * 59 + this.ArticleLink.GetHashCode();
                if (this.ShortText1 != null)
                    hashCode = hashCode * 59 + this.ShortText1.GetHashCode();
                if (this.ShortText2 != null)
                    hashCode = hashCode * 59 + this.ShortText2.GetHashCode();
                if (this.Prices != null)
                    hashCode = hashCode * 59 + this.Prices.GetHashCode();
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
