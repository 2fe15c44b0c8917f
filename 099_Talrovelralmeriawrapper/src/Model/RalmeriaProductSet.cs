/*
 * Models a product set as one main article link plus an ordered list of the article links it
 * contains, both settable after construction. The text form and the indented JSON are built from
 * these same two properties, with JSON names taken from the DataMember attributes. Equality
 * compares the main link through its own Equals and the list element by element in order. The hash
 * mixes the two property hashes and skips any that are null. Validation reports no errors,
 * whatever the contents.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.ralmeria.wrapper.Model
{ 
    /// <summary>
    /// Data type used to name RalmeriaProductSet resource.
    /// </summary>
    [DataContract(Name = "RalmeriaProductSet")]
    public class RalmeriaProductSet : IEquatable<RalmeriaProductSet>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalmeriaProductSet" /> class.
        /// </summary>
        /// <param name="articleLink">articleLink.</param>
        /// <param name="productSetArticles">productSetArticles.</param>
        public RalmeriaProductSet(ArticleLink articleLink = default(ArticleLink), List<ArticleLink> productSetArticles = default(List<ArticleLink>))
        {
            this.ArticleLink = articleLink;
            // The list reference is stored as given, so the caller and this object share one list,
            // and later changes made through either side show in both.
            this.ProductSetArticles = productSetArticles;
        }
        
        /// <summary>
        /// Gets or Sets ArticleLink
        /// </summary>
        [DataMember(Name = "articleLink", EmitDefaultValue = false)]
        public ArticleLink ArticleLink { get; set; }

        /// <summary>
        /// Gets or Sets ProductSetArticles
        /// </summary>
        [DataMember(Name = "productSetArticles", EmitDefaultValue = true)]
        public List<ArticleLink> ProductSetArticles { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalmeriaProductSet {\n");
            sb.Append("  ArticleLink: ").Append(ArticleLink).Append("\n");
            sb.Append("  ProductSetArticles: ").Append(ProductSetArticles).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataMember settings here: a null ArticleLink is left out of
            // the output, while a null ProductSetArticles is written as null because its member
            // keeps default values.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or an object of another type makes the cast give null, so the typed
            // overload returns false.
            return this.Equals(input as RalmeriaProductSet);
        }

        /// <summary>
        /// Returns true if RalmeriaProductSet instances are equal
        /// </summary>
        /// <param name="input">Instance of RalmeriaProductSet to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalmeriaProductSet input)
        {
            if (input == null)
                return false;

            // Each property matches when both sides refer to the same object, which covers both
            // being null, or else by value. For the list this means both are non-null and hold
            // equal elements in the same order, so [a, b] and [b, a] differ, and a null list never
            // equals an empty one.
            return 
                (
                    this.ArticleLink == input.ArticleLink ||
                    (this.ArticleLink != null &&
                    this.ArticleLink.Equals(input.ArticleLink))
                ) && 
                (
                    this.ProductSetArticles == input.ProductSetArticles ||
                    this.ProductSetArticles != null &&
                    input.ProductSetArticles != null &&
                    this.ProductSetArticles.SequenceEqual(input.ProductSetArticles)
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
                // Starts at 41 and folds in each non-null property as hash * 59 + its hash; with
                // both properties null the result stays 41.
                int hashCode = 41;
                if (this.ArticleLink != null)
                    hashCode = hashCode * 59 + this.ArticleLink.GetHashCode();
                if (this.ProductSetArticles != null)
                    hashCode = hashCode * 59 + this.ProductSetArticles.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));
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
            // Yields nothing, so every instance passes validation.
            yield break;
        }
    }
}
