/*
 * Holds one price row keyed by assortment id, year, manufacturer and article number. Price is
 * nullable, so a row can exist with no price, while Year is a plain int where 0 counts as unset
 * and is left out of the JSON. Text and JSON output follow the same pattern as the other models.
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
    [DataContract(Name = "PriceInfoRow")]
    public class PriceInfoRow : IValidatableObject
    {
        /// <summary>
        /// Strings default to null, year to 0 and price to null, so a parameterless row carries no
        /// key values at all.
        /// </summary>
        public PriceInfoRow(string assortmentId = default(string), int year = 0, string manufacturer = default(string), string articleNumber = default(string), double? price = default(double?))
        {
            this.AssortmentId = assortmentId;
            // Because EmitDefaultValue is false, Year 0 is left out of the JSON, so a row built
            // without a year has no "year" key; any other value, including a negative one, is
            // written.
            this.Year = year;
            this.Manufacturer = manufacturer;
            this.ArticleNumber = articleNumber;
            // Price keeps EmitDefaultValue true, so a missing price is written as "price": null,
            // while a price of 0 is written as 0, keeping "no price" and "zero price" apart in
            // JSON.
            this.Price = price;
        }
        
        /// <summary>
        /// Gets or Sets AssortmentId
        /// </summary>
        [DataMember(Name = "assortmentId", EmitDefaultValue = true)]
        public string AssortmentId { get; set; }

        /// <summary>
        /// Gets or Sets Year
        /// </summary>
        [DataMember(Name = "year", EmitDefaultValue = false)]
        public int Year { get; set; }

        /// <summary>
        /// Gets or Sets Manufacturer
        /// </summary>
        [DataMember(Name = "manufacturer", EmitDefaultValue = true)]
        public string Manufacturer { get; set; }
        
        /// <summary>
        /// Gets or Sets ArticleNumber
        /// </summary>
        [DataMember(Name = "articleNumber", EmitDefaultValue = true)]
        public string ArticleNumber { get; set; }
        
        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "price", EmitDefaultValue = true)]
        public double? Price { get; set; }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceInfoRow {\n");
            sb.Append("  AssortmentId: ").Append(AssortmentId).Append("\n");
            // Year 0 still prints here as "  Year: 0", even though the JSON leaves it out.
            sb.Append("  Year: ").Append(Year).Append("\n");
            sb.Append("  Manufacturer: ").Append(Manufacturer).Append("\n");
            sb.Append("  ArticleNumber: ").Append(ArticleNumber).Append("\n");
            // A null Price appends nothing, giving "  Price: " with no value; a set price is
            // formatted with the current culture.
            sb.Append("  Price: ").Append(Price).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Returns an empty sequence, so rows with null keys or any price value pass
            // validation.
            yield break;
        }
    }
}
