using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// Properties in JSON to Pump Selection
    /// </summary>
    [DataContract(Name = "Pumpe")]
    public class Pumpe : IEquatable<Pumpe>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Pumpe" /> class.
        /// </summary>
        /// <param name="datanormLink">datanormLink.</param>
        /// <param name="pumpenkennlinie">Wert und Luftmenge in Punkten als Liste.</param>
        public Pumpe(DatanormLink datanormLink = default(DatanormLink), List<KennlinienPunkt> pumpenkennlinie = default(List<KennlinienPunkt>))
        {
            this.DatanormLink = datanormLink;
            this.Pumpenkennlinie = pumpenkennlinie;
        }
        
        /// <summary>
        /// Gets or Sets DatanormLink
        /// </summary>
        [DataMember(Name="datanormLink", EmitDefaultValue=false)]
        public DatanormLink DatanormLink { get; set; }

        /// <summary>
        /// Gets or Sets Anschlüsse
        /// </summary>
        [DataMember(Name="anschlüsse", EmitDefaultValue=true)]
        public List<Anschluss> Anschlüsse { get; private set; }

        /// <summary>
        /// Returns false as Anschlüsse should not be serialized given that it's read-only.
        /// </summary>
        /// <returns>false (boolean)</returns>
        public bool ShouldSerializeAnschlüsse()
        {
            return false;
        }
        /// <summary>
        /// Wert und Luftmenge in Punkten als Liste
        /// </summary>
        /// <value>Wert und Luftmenge in Punkten als Liste</value>
        [DataMember(Name="pumpenkennlinie", EmitDefaultValue=true)]
        public List<KennlinienPunkt> Pumpenkennlinie { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Pumpe {\n");
            sb.Append("  DatanormLink: ").Append(DatanormLink).Append("\n");
            sb.Append("  Anschlüsse: ").Append(Anschlüsse).Append("\n");
            sb.Append("  Pumpenkennlinie: ").Append(Pumpenkennlinie).Append("\n");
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
            return this.Equals(input as Pumpe);
        }

        /// <summary>
        /// Returns true if Pumpe instances are equal
        /// </summary>
        /// <param name="input">Instance of Pumpe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Pumpe input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.DatanormLink == input.DatanormLink ||
                    (this.DatanormLink != null &&
                    this.DatanormLink.Equals(input.DatanormLink))
                ) && 
                (
                    this.Anschlüsse == input.Anschlüsse ||
                    this.Anschlüsse != null &&
                    input.Anschlüsse != null &&
                    this.Anschlüsse.SequenceEqual(input.Anschlüsse)
                ) && 
                (
                    this.Pumpenkennlinie == input.Pumpenkennlinie ||
                    this.Pumpenkennlinie != null &&
                    input.Pumpenkennlinie != null &&
                    this.Pumpenkennlinie.SequenceEqual(input.Pumpenkennlinie)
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
                if (this.DatanormLink != null)
                    hashCode = hashCode * 59 + this.DatanormLink.GetHashCode();
                if (this.Anschlüsse != null)
                    hashCode = hashCode * 59 + this.Anschlüsse.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));
                if (this.Pumpenkennlinie != null)
                    hashCode = hashCode * 59 + this.Pumpenkennlinie.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));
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
