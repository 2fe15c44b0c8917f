/*
 * Holds one x/y point of a series as two doubles that default to 0; a coordinate is written to
 * JSON only when it is not 0.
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
    [DataContract(Name = "NumericDataPoint")]
    public class NumericDataPoint : IValidatableObject
    {
        public NumericDataPoint(double xValue = 0, double yValue = 0)
        {
            // With EmitDefaultValue false, Newtonsoft skips a coordinate equal to 0, so the point
            // (0, 3.2) serializes as {"yValue": 3.2}; when read back, the missing x stays at its
            // default of 0.
            this.XValue = xValue;
            this.YValue = yValue;
        }
        
        /// <summary>
        /// Gets or Sets XValue
        /// </summary>
        [DataMember(Name = "xValue", EmitDefaultValue = false)]
        public double XValue { get; set; }

        /// <summary>
        /// Gets or Sets YValue
        /// </summary>
        [DataMember(Name = "yValue", EmitDefaultValue = false)]
        public double YValue { get; set; }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class NumericDataPoint {\n");
            // Append(double) formats with the current culture, so 1.5 may print as "1,5" on a
            // machine that uses a comma as decimal separator.
            sb.Append("  XValue: ").Append(XValue).Append("\n");
            sb.Append("  YValue: ").Append(YValue).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft writes doubles in invariant format, so the JSON uses a dot as decimal
            // separator whatever the culture.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Returns an empty sequence, so NaN or infinite coordinates are not rejected here.
            yield break;
        }
    }
}
