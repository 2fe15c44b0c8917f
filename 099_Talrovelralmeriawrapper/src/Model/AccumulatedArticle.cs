using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// AccumulatedArticle
    /// </summary>
    [DataContract(Name = "AccumulatedArticle")]
    public partial class AccumulatedArticle : IEquatable<AccumulatedArticle>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccumulatedArticle" /> class.
        /// </summary>
        public AccumulatedArticle(ArticleLink articleLink = default(ArticleLink), double count = default(double))
        {
            this.ArticleLink = articleLink;
            this.Count = count;
        }

        /// <summary>
        /// Gets or Sets ArticleLink
        /// </summary>
        [DataMember(Name = "articleLink", EmitDefaultValue = false)]
        public ArticleLink ArticleLink { get; set; }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name = "count", EmitDefaultValue = false)]
        public double Count { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class AccumulatedArticle {\n");
            sb.Append("  ArticleLink: ").Append(ArticleLink).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as AccumulatedArticle);
        }

        /// <summary>
        /// Returns true if AccumulatedArticle instances are equal
        /// </summary>
        /// <param name="input">Instance of AccumulatedArticle to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(AccumulatedArticle input) {
            if (input == null)
                return false;

            return 
                (
                    this.ArticleLink == input.ArticleLink ||
                    (this.ArticleLink != null &&
                    this.ArticleLink.Equals(input.ArticleLink))
                ) && 
                (
                    this.Count == input.Count ||
                    (this.Count != null &&
                    this.Count.Equals(input.Count))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.ArticleLink != null)
                    hashCode = hashCode * 59 + this.ArticleLink.GetHashCode();
                    hashCode = hashCode * 59 + this.Count.GetHashCode();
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
