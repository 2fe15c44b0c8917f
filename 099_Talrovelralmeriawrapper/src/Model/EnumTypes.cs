/*
 * Holds the units chosen for pressure, flow rate and flow velocity, each as a nullable enum where
 * null means no choice was made. The pressure and flow-rate enums are nested here and carry
 * StringEnumConverter, so JSON shows names such as "Bar" rather than numbers. Flow velocity uses
 * the separate FlowVelocityEnum, which has no converter attribute, so Newtonsoft writes it as a
 * number. CLineData embeds one instance, and that instance's JSON follows these rules.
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
    /// Only the three DataMember properties are serialized; the nested enum types are not members
    /// and produce no keys of their own.
    /// </summary>
    [DataContract(Name = "EnumTypes")]
    public class EnumTypes : IValidatableObject
    {
        /// <summary>
        /// Defines Pressure
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PressureEnum
        {
            /// <summary>
            /// Enum Pascal for value: Pascal
            /// </summary>
            [EnumMember(Value = "Pascal")]
            Pascal = 1,
            
            /// <summary>
            /// Enum HectoPascal for value: HectoPascal
            /// </summary>
            [EnumMember(Value = "HectoPascal")]
            HectoPascal = 2,
            
            /// <summary>
            /// Enum Bar for value: Bar
            /// </summary>
            [EnumMember(Value = "Bar")]
            Bar = 3,
            
            /// <summary>
            /// Enum PoundSquareInch for value: PoundSquareInch
            /// </summary>
            [EnumMember(Value = "PoundSquareInch")]
            PoundSquareInch = 4
        }

        /// <summary>
        /// Gets or Sets Pressure
        /// </summary>
        [DataMember(Name = "pressure", EmitDefaultValue = true)]
        public PressureEnum? Pressure { get; set; }

        /// <summary>
        /// Defines FlowRate
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum FlowRateEnum
        {
            /// <summary>
            /// Enum LiterPerSecond for value: LiterPerSecond
            /// </summary>
            [EnumMember(Value = "LiterPerSecond")]
            LiterPerSecond = 1,
            
            /// <summary>
            /// Enum LiterPerMinute for value: LiterPerMinute
            /// </summary>
            [EnumMember(Value = "LiterPerMinute")]
            LiterPerMinute = 2,
            
            /// <summary>
            /// Enum LiterPerHour for value: LiterPerHour
            /// </summary>
            [EnumMember(Value = "LiterPerHour")]
            LiterPerHour = 3,
            
            /// <summary>
            /// Enum UsGallonsPerSecond for value: UsGallonsPerSecond
            /// </summary>
            [EnumMember(Value = "UsGallonsPerSecond")]
            UsGallonsPerSecond = 4,
            
            /// <summary>
            /// Enum UsGallonsPerMinute for value: UsGallonsPerMinute
            /// </summary>
            [EnumMember(Value = "UsGallonsPerMinute")]
            UsGallonsPerMinute = 5,
            
            /// <summary>
            /// Enum UsGallonsPerHour for value: UsGallonsPerHour
            /// </summary>
            [EnumMember(Value = "UsGallonsPerHour")]
            UsGallonsPerHour = 6
        }

        /// <summary>
        /// Gets or Sets FlowRate
        /// </summary>
        [DataMember(Name = "flowRate", EmitDefaultValue = true)]
        public FlowRateEnum? FlowRate { get; set; }

        /// <summary>
        /// Gets or Sets FlowVelocity
        /// </summary>
        [DataMember(Name = "flowVelocity", EmitDefaultValue = false)]
        public FlowVelocityEnum? FlowVelocity { get; set; }
        
        /// <summary>
        /// All three parameters default to null, so new EnumTypes() selects no units; in JSON a
        /// null Pressure or FlowRate is still written as null, while a null FlowVelocity is omitted
        /// because its EmitDefaultValue is false.
        /// </summary>
        public EnumTypes(PressureEnum? pressure = default(PressureEnum?), FlowRateEnum? flowRate = default(FlowRateEnum?), FlowVelocityEnum? flowVelocity = default(FlowVelocityEnum?))
        {
            // Pressure and flow-rate members start at 1, so the enum default 0 matches no defined
            // name; the nullable type is what expresses "no unit".
            this.Pressure = pressure;
            this.FlowRate = flowRate;
            // FlowVelocityEnum has a single member NUMBER_0 with value 0; the property's default
            // is null, not NUMBER_0, so setting NUMBER_0 still emits "flowVelocity": 0.
            this.FlowVelocity = flowVelocity;
        }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class EnumTypes {\n");
            // A null unit appends nothing; a set one prints its enum member name, for example "
            // Pressure: Bar", which here matches its EnumMember value.
            sb.Append("  Pressure: ").Append(Pressure).Append("\n");
            sb.Append("  FlowRate: ").Append(FlowRate).Append("\n");
            sb.Append("  FlowVelocity: ").Append(FlowVelocity).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Example: with Pressure Bar, FlowRate LiterPerMinute and FlowVelocity null, the
            // output has "pressure": "Bar" and "flowRate": "LiterPerMinute", and no flowVelocity
            // key.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Returns an empty sequence, so any combination of units, including all null, counts
            // as valid.
            yield break;
        }
    }

}
