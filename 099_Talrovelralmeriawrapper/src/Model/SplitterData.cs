using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// Nodal Adapter JSON data values
    /// </summary>
    [DataContract(Name = "SplitterData")]
    public class SplitterData : IEquatable<SplitterData>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SplitterData" /> class.
        /// </summary>
        /// <param name="nominalDiameter">nominalDiameter.</param>
        /// <param name="characteristicDataPoints">characteristicDataPoints.</param>
        public SplitterData(int nominalDiameter = default(int), List<CharacteristicDataPoint> characteristicDataPoints = default(List<CharacteristicDataPoint>))
        {
            this.NominalDiameter = nominalDiameter;
            this.CharacteristicDataPoints = characteristicDataPoints;
        }
        
        /// <summary>
        /// Gets or Sets NominalDiameter
        /// </summary>
        [DataMember(Name="nominalDiameter", EmitDefaultValue=false)]
        public int NominalDiameter { get; set; }

        /// <summary>
        /// Gets or Sets CharacteristicDataPoints
        /// </summary>
        [DataMember(Name="characteristicDataPoints", EmitDefaultValue=true)]
        public List<CharacteristicDataPoint> CharacteristicDataPoints { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SplitterData {\n");
            sb.Append("  NominalDiameter: ").Append(NominalDiameter).Append("\n");
            sb.Append("  CharacteristicDataPoints: ").Append(CharacteristicDataPoints).Append("\n");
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
            return this.Equals(input as SplitterData);
        }

        /// <summary>
        /// Returns true if SplitterData instances are equal
        /// </summary>
        /// <param name="input">Instance of SplitterData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SplitterData input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.NominalDiameter == input.NominalDiameter ||
                    (this.NominalDiameter.Equals(input.NominalDiameter))
                ) && 
                (
                    this.CharacteristicDataPoints == input.CharacteristicDataPoints ||
                    this.CharacteristicDataPoints != null &&
                    input.CharacteristicDataPoints != null &&
                    this.CharacteristicDataPoints.SequenceEqual(input.CharacteristicDataPoints)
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
                hashCode = hashCode * 59 + this.NominalDiameter.GetHashCode();
                if (this.CharacteristicDataPoints != null)
                    foreach (var point in this.CharacteristicDataPoints)
                        hashCode = hashCode * 59 + (point != null ? point.GetHashCode() : 0);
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
