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
    /// Technische Daten
    /// </summary>
    [DataContract(Name = "TechnicalDatum")]
    public class TechnicalDatum : IEquatable<TechnicalDatum>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TechnicalDatum" /> class.
        /// </summary>
        /// <param name="keyName">Schlüsselname (exact):   - realContent.actuator.maxPower   - realContent.actuator.qn35   - spaceHeatingDataUnit.content.a   - spaceHeatingDataUnit.content.delta   - spaceHeatingDataUnit.content.alphaT1   - spaceHeatingDataUnit.content.alphaT2   - spaceHeatingDataUnit.content.derivedData.energyEfficiencyClass.avgAFactor   - spaceHeatingDataUnit.content.derivedData.energyEfficiencyClass.avgBColdFactor   - spaceHeatingDataUnit.content.derivedData.energyEfficiencyClass.avgBWarmFactor   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow9K   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow15K   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow21K   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow15K20K (required).</param>
        /// <param name="unit">Einheit (exact):   - kW   - m3/h   - °C   - Watt   - Watt/K   - %.</param>
        /// <param name="value">Wert (exact):   - number (e.g. 23.4)   - 4.5 DH TFL-K.</param>
        /// <param name="displayValue">Anzeigewert (exact):   - number/string (e.g. 23.4)   - 4,5 DH TFL-K.</param>
        public TechnicalDatum(string keyName = default(string), string unit = default(string), string value = default(string), string displayValue = default(string))
        {
            this.KeyName = keyName;
            this.Unit = unit;
            this.Value = value;
            this.DisplayValue = displayValue;
        }
        
        /// <summary>
        /// Schlüsselname (exact):   - realContent.actuator.maxPower   - realContent.actuator.qn35   - spaceHeatingDataUnit.content.a   - spaceHeatingDataUnit.content.delta   - spaceHeatingDataUnit.content.alphaT1   - spaceHeatingDataUnit.content.alphaT2   - spaceHeatingDataUnit.content.derivedData.energyEfficiencyClass.avgAFactor   - spaceHeatingDataUnit.content.derivedData.energyEfficiencyClass.avgBColdFactor   - spaceHeatingDataUnit.content.derivedData.energyEfficiencyClass.avgBWarmFactor   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow9K   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow15K   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow21K   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow15K20K
        /// </summary>
        /// <value>Schlüsselname (exact):   - realContent.actuator.maxPower   - realContent.actuator.qn35   - spaceHeatingDataUnit.content.a   - spaceHeatingDataUnit.content.delta   - spaceHeatingDataUnit.content.alphaT1   - spaceHeatingDataUnit.content.alphaT2   - spaceHeatingDataUnit.content.derivedData.energyEfficiencyClass.avgAFactor   - spaceHeatingDataUnit.content.derivedData.energyEfficiencyClass.avgBColdFactor   - spaceHeatingDataUnit.content.derivedData.energyEfficiencyClass.avgBWarmFactor   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow9K   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow15K   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow21K   - spaceHeatingDataUnit.content.derivedData.volumeFlows.volumeFlow15K20K</value>
        [DataMember(Name = "keyName", EmitDefaultValue = true)]
        public string KeyName { get; set; }

        /// <summary>
        /// Einheit (exact):   - kW   - m3/h   - °C   - Watt   - Watt/K   - %
        /// </summary>
        /// <value>Einheit (exact):   - kW   - m3/h   - °C   - Watt   - Watt/K   - %</value>
        [DataMember(Name = "unit", EmitDefaultValue = true)]
        public string Unit { get; set; }

        /// <summary>
        /// Wert (exact):   - number (e.g. 23.4)   - 4.5 DH TFL-K
        /// </summary>
        /// <value>Wert (exact):   - number (e.g. 23.4)   - 4.5 DH TFL-K</value>
        [DataMember(Name = "value", EmitDefaultValue = true)]
        public string Value { get; set; }

        /// <summary>
        /// Anzeigewert (exact):   - number/string (e.g. 23.4)   - 4,5 DH TFL-K
        /// </summary>
        /// <value>Anzeigewert (exact):   - number/string (e.g. 23.4)   - 4,5 DH TFL-K</value>
        [DataMember(Name = "displayValue", EmitDefaultValue = true)]
        public string DisplayValue { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class TechnicalDatum {\n");
            sb.Append("  KeyName: ").Append(KeyName).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("  DisplayValue: ").Append(DisplayValue).Append("\n");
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
            return this.Equals(input as TechnicalDatum);
        }

        /// <summary>
        /// Returns true if TechnicalDatum instances are equal
        /// </summary>
        /// <param name="input">Instance of TechnicalDatum to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(TechnicalDatum input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.KeyName == input.KeyName ||
                    (this.KeyName != null &&
                    this.KeyName.Equals(input.KeyName))
                ) && 
                (
                    this.Unit == input.Unit ||
                    (this.Unit != null &&
                    this.Unit.Equals(input.Unit))
                ) && 
                (
                    this.Value == input.Value ||
                    (this.Value != null &&
                    this.Value.Equals(input.Value))
                ) && 
                (
                    this.DisplayValue == input.DisplayValue ||
                    (this.DisplayValue != null &&
                    this.DisplayValue.Equals(input.DisplayValue))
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
                if (this.KeyName != null)
                    hashCode = hashCode * 59 + this.KeyName.GetHashCode();
                if (this.Unit != null)
                    hashCode = hashCode * 59 + this.Unit.GetHashCode();
                if (this.Value != null)
                    hashCode = hashCode * 59 + this.Value.GetHashCode();
                if (this.DisplayValue != null)
                    hashCode = hashCode * 59 + this.DisplayValue.GetHashCode();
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
