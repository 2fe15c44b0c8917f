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
    /// ValveAdjustment
    /// </summary>
    [DataContract(Name = "ValveAdjustment")]
    public class ValveAdjustment : IEquatable<ValveAdjustment>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValveAdjustment" /> class.
        /// </summary>
        /// <param name="kvSollInM3ProH">kvSollInM3ProH.</param>
        /// <param name="kvMinInM3ProH">kvMinInM3ProH.</param>
        /// <param name="kvMaxInM3ProH">kvMaxInM3ProH.</param>
        /// <param name="kvIsInM3ProH">kvIsInM3ProH.</param>
        /// <param name="adjustment">Verstellung in DH Stern.</param>
        public ValveAdjustment(double kvSollInM3ProH = default(double), double kvMinInM3ProH = default(double), double kvMaxInM3ProH = default(double), double kvIsInM3ProH = default(double), string adjustment = default(string))
        {
            this.KvSollInM3ProH = kvSollInM3ProH;
            this.KvMinInM3ProH = kvMinInM3ProH;
            this.KvMaxInM3ProH = kvMaxInM3ProH;
            this.KvIsInM3ProH = kvIsInM3ProH;
            this.Adjustment = adjustment;
        }
        
        /// <summary>
        /// Gets or Sets KvSollInM3ProH
        /// </summary>
        [DataMember(Name = "kvSollInM3ProH", EmitDefaultValue = false)]
        public double KvSollInM3ProH { get; set; }

        /// <summary>
        /// Gets or Sets KvMinInM3ProH
        /// </summary>
        [DataMember(Name = "kvMinInM3ProH", EmitDefaultValue = false)]
        public double KvMinInM3ProH { get; set; }

        /// <summary>
        /// Gets or Sets KvMaxInM3ProH
        /// </summary>
        [DataMember(Name = "kvMaxInM3ProH", EmitDefaultValue = false)]
        public double KvMaxInM3ProH { get; set; }

        /// <summary>
        /// Gets or Sets KvIsInM3ProH
        /// </summary>
        [DataMember(Name = "kvIsInM3ProH", EmitDefaultValue = false)]
        public double KvIsInM3ProH { get; set; }

        /// <summary>
        /// Verstellung in DH Stern
        /// </summary>
        /// <value>Verstellung in DH Stern</value>
        [DataMember(Name = "adjustment", EmitDefaultValue = true)]
        public string Adjustment { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ValveAdjustment {\n");
            sb.Append("  KvSollInM3ProH: ").Append(KvSollInM3ProH).Append("\n");
            sb.Append("  KvMinInM3ProH: ").Append(KvMinInM3ProH).Append("\n");
            sb.Append("  KvMaxInM3ProH: ").Append(KvMaxInM3ProH).Append("\n");
            sb.Append("  KvIsInM3ProH: ").Append(KvIsInM3ProH).Append("\n");
            sb.Append("  Adjustment: ").Append(Adjustment).Append("\n");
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
            return this.Equals(input as ValveAdjustment);
        }

        /// <summary>
        /// Returns true if ValveAdjustment instances are equal
        /// </summary>
        /// <param name="input">Instance of ValveAdjustment to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ValveAdjustment input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.KvSollInM3ProH == input.KvSollInM3ProH ||
                    this.KvSollInM3ProH.Equals(input.KvSollInM3ProH)
                ) && 
                (
                    this.KvMinInM3ProH == input.KvMinInM3ProH ||
                    this.KvMinInM3ProH.Equals(input.KvMinInM3ProH)
                ) && 
                (
                    this.KvMaxInM3ProH == input.KvMaxInM3ProH ||
                    this.KvMaxInM3ProH.Equals(input.KvMaxInM3ProH)
                ) && 
                (
                    this.KvIsInM3ProH == input.KvIsInM3ProH ||
                    this.KvIsInM3ProH.Equals(input.KvIsInM3ProH)
                ) && 
                (
                    this.Adjustment == input.Adjustment ||
                    (this.Adjustment != null &&
                    this.Adjustment.Equals(input.Adjustment))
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
                    hashCode = hashCode * 59 + this.KvSollInM3ProH.GetHashCode();
                    hashCode = hashCode * 59 + this.KvMinInM3ProH.GetHashCode();
                    hashCode = hashCode * 59 + this.KvMaxInM3ProH.GetHashCode();
                    hashCode = hashCode * 59 + this.KvIsInM3ProH.GetHashCode();
                if (this.Adjustment != null)
                    hashCode = hashCode * 59 + this.Adjustment.GetHashCode();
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
