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
    /// Anschluss
    /// </summary>
    [DataContract(Name = "Anschluss")]
    public partial class Anschluss : IEquatable<Anschluss>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Anschluss" /> class.
        /// </summary>
        public Anschluss(int nennweite = default(int))
        {
            this.Nennweite = nennweite;
        }

        /// <summary>
        /// Gets or Sets Nennweite
        /// </summary>
        [DataMember(Name = "nennweite", EmitDefaultValue = false)]
        public int Nennweite { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class Anschluss {\n");
            sb.Append("  Nennweite: ").Append(Nennweite).Append("\n");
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
            return this.Equals(input as Anschluss);
        }

        /// <summary>
        /// Returns true if Anschluss instances are equal
        /// </summary>
        /// <param name="input">Instance of Anschluss to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Anschluss input) {
            if (input == null)
                return false;

            return 
                (
                    this.Nennweite == input.Nennweite ||
                    (this.Nennweite != null &&
                    this.Nennweite.Equals(input.Nennweite))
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
                    hashCode = hashCode * 59 + this.Nennweite.GetHashCode();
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
