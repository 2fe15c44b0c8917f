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
    [DataContract(Name = "ArticleLinkWithCount")]
    public class ArticleLinkWithCount : IEquatable<ArticleLinkWithCount>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArticleLinkWithCount" /> class.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="count">Count.</param>
        /// <param name="isDefaultAccessory">IsDefaultAccessory.</param>
        public ArticleLinkWithCount(ArticleLink link = null, double count = default(double), bool isDefaultAccessory = false)
        {
            this.Link = link;
            this.Count = count;
            this.IsDefaultAccessory = isDefaultAccessory;
        }
        
        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public ArticleLink Link { get; set; }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="count", EmitDefaultValue=false)]
        public double Count { get; set; }

        /// <summary>
        /// Gets or Sets IsDefaultAccessory
        /// </summary>
        [DataMember(Name="isDefaultAccessory", EmitDefaultValue=true)]
        public bool IsDefaultAccessory { get; set; }
        
        /// <summary>
        /// Gets or Sets AdditionalConditions
        /// </summary>
        [DataMember(Name="additionalConditions", EmitDefaultValue=true)]
        public List<string> AdditionalConditions { get; private set; }

        /// <summary>
        /// Returns false as AdditionalConditions should not be serialized given that it's read-only.
        /// </summary>
        /// <returns>false (boolean)</returns>
        public bool ShouldSerializeAdditionalConditions()
        {
            return false;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ArticleLinkWithCount {\n");
            sb.Append("  Link: ").Append(Link).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            sb.Append("  IsDefaultAccessory: ").Append(IsDefaultAccessory).Append("\n");
            sb.Append("  AdditionalConditions: ").Append(AdditionalConditions).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ArticleLinkWithCount);
        }

        /// <summary>
        /// Returns true if ArticleLinkWithCount instances are equal
        /// </summary>
        /// <param name="input">Instance of ArticleLinkWithCount to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ArticleLinkWithCount input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.Link == input.Link ||
                    (this.Link != null &&
                    this.Link.Equals(input.Link))
                ) && 
                (
                    this.Count == input.Count ||
                    (this.Count.Equals(input.Count))
                ) && 
                (
                    this.IsDefaultAccessory == input.IsDefaultAccessory ||
                    (this.IsDefaultAccessory.Equals(input.IsDefaultAccessory))
                ) && 
                (
                    this.AdditionalConditions == input.AdditionalConditions ||
                    this.AdditionalConditions != null &&
                    input.AdditionalConditions != null &&
                    this.AdditionalConditions.SequenceEqual(input.AdditionalConditions)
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
                if (this.Link != null)
                    hashCode = hashCode * 59 + this.Link.GetHashCode();
                hashCode = hashCode * 59 + this.Count.GetHashCode();
                hashCode = hashCode * 59 + this.IsDefaultAccessory.GetHashCode();
                if (this.AdditionalConditions != null)
                    hashCode = hashCode * 59 + this.AdditionalConditions.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
