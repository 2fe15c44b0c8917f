using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// Winkel
    /// </summary>
    [DataContract(Name = "Winkel")]
    public class Winkel : IEquatable<Winkel>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Winkel" /> class.
        /// </summary>
        /// <param name="datanormLink">datanormLink.</param>
        /// <param name="zetaWert">zetaWert.</param>
        /// <param name="bogenMass">bogenMass.</param>
        public Winkel(DatanormLink datanormLink = default(DatanormLink), double zetaWert = default(double), int bogenMass = default(int))
        {
            this.DatanormLink = datanormLink;
            this.ZetaWert = zetaWert;
            this.BogenMass = bogenMass;
        }
        
        /// <summary>
        /// Gets or Sets DatanormLink
        /// </summary>
        [DataMember(Name = "datanormLink", EmitDefaultValue = false)]
        public DatanormLink DatanormLink { get; set; }

        /// <summary>
        /// Gets or Sets Anschlüsse
        /// </summary>
        [DataMember(Name = "anschlüsse", EmitDefaultValue = true)]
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
        /// Gets or Sets ZetaWert
        /// </summary>
        [DataMember(Name = "zetaWert", EmitDefaultValue = false)]
        public double ZetaWert { get; set; }

        /// <summary>
        /// Gets or Sets BogenMass
        /// </summary>
        [DataMember(Name = "bogenMass", EmitDefaultValue = false)]
        public int BogenMass { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Winkel {\n");
            sb.Append("  DatanormLink: ").Append(DatanormLink).Append("\n");
            sb.Append("  Anschlüsse: ").Append(Anschlüsse).Append("\n");
            sb.Append("  ZetaWert: ").Append(ZetaWert).Append("\n");
            sb.Append("  BogenMass: ").Append(BogenMass).Append("\n");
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
            return this.Equals(input as Winkel);
        }

        /// <summary>
        /// Returns true if Winkel instances are equal
        /// </summary>
        /// <param name="input">Instance of Winkel to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Winkel input)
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
                    this.ZetaWert == input.ZetaWert ||
                    this.ZetaWert.Equals(input.ZetaWert)
                ) && 
                (
                    this.BogenMass == input.BogenMass ||
                    this.BogenMass.Equals(input.BogenMass)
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
                    hashCode = hashCode * 59 + this.Anschlüsse.Aggregate(17, (h, a) => h * 31 + (a == null ? 0 : a.GetHashCode()));
                    hashCode = hashCode * 59 + this.ZetaWert.GetHashCode();
                    hashCode = hashCode * 59 + this.BogenMass.GetHashCode();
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
