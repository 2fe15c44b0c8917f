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
    [DataContract(Name = "ArticleLink")]
    public class ArticleLink : IEquatable<ArticleLink>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArticleLink" /> class.
        /// </summary>
        /// <param name="manufacturerId">ManufacturerId.</param>
        /// <param name="articleNumber">ArticleNumber.</param>
        public ArticleLink(string manufacturerId = null, string articleNumber = null)
        {
            this.ManufacturerId = manufacturerId;
            this.ArticleNumber = articleNumber;
        }
        
        /// <summary>
        /// Gets or Sets ManufacturerId
        /// </summary>
        [DataMember(Name="manufacturerId", EmitDefaultValue=true)]
        public string ManufacturerId { get; set; }

        /// <summary>
        /// Gets or Sets ArticleNumber
        /// </summary>
        [DataMember(Name="articleNumber", EmitDefaultValue=true)]
        public string ArticleNumber { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ArticleLink {\n");
            sb.Append("  ManufacturerId: ").Append(ManufacturerId).Append("\n");
            sb.Append("  ArticleNumber: ").Append(ArticleNumber).Append("\n");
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
            return this.Equals(input as ArticleLink);
        }

        /// <summary>
        /// Returns true if ArticleLink instances are equal
        /// </summary>
        /// <param name="input">Instance of ArticleLink to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ArticleLink input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.ManufacturerId == input.ManufacturerId ||
                    (this.ManufacturerId != null &&
                    this.ManufacturerId.Equals(input.ManufacturerId))
                ) && 
                (
                    this.ArticleNumber == input.ArticleNumber ||
                    (this.ArticleNumber != null &&
                    this.ArticleNumber.Equals(input.ArticleNumber))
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
                if (this.ManufacturerId != null)
                    hashCode = hashCode * 59 + this.ManufacturerId.GetHashCode();
                if (this.ArticleNumber != null)
                    hashCode = hashCode * 59 + this.ArticleNumber.GetHashCode();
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
