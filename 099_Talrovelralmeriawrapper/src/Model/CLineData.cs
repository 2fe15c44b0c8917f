/*
 * Holds one line chart: a list of numeric series, the two axis labels and the chosen units, and
 * renders it as labelled text or as indented JSON. Serialization follows the data contract
 * attributes, so only members marked DataMember reach the JSON, under their lower-camel names.
 * Nested NumericSeries and EnumTypes objects are written in the same pass, each by its own
 * attribute rules.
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
    /// Newtonsoft honours DataContract, so a property added without a DataMember attribute is left
    /// out of the JSON.
    /// </summary>
    [DataContract(Name = "CLineData")]
    public class CLineData : IValidatableObject
    {
        public CLineData(List<NumericSeries> numericSeriesArray = default(List<NumericSeries>), string xAxisLabel = default(string), string yAxisLabel = default(string), EnumTypes enumTypes = default(EnumTypes))
        {
            // The list is stored by reference and not copied, so later changes made through the
            // caller's list show up in this chart.
            this.NumericSeriesArray = numericSeriesArray;
            this.XAxisLabel = xAxisLabel;
            this.YAxisLabel = yAxisLabel;
            // Null by default; because its EmitDefaultValue is false, a null EnumTypes is left out
            // of the JSON, while null labels or a null series list are written as null.
            this.EnumTypes = enumTypes;
        }
        
        /// <summary>
        /// Gets or Sets NumericSeriesArray
        /// </summary>
        [DataMember(Name = "numericSeriesArray", EmitDefaultValue = true)]
        public List<NumericSeries> NumericSeriesArray { get; set; }

        /// <summary>
        /// Gets or Sets XAxisLabel
        /// </summary>
        [DataMember(Name = "xAxisLabel", EmitDefaultValue = true)]
        public string XAxisLabel { get; set; }
        
        /// <summary>
        /// Gets or Sets YAxisLabel
        /// </summary>
        [DataMember(Name = "yAxisLabel", EmitDefaultValue = true)]
        public string YAxisLabel { get; set; }
        
        /// <summary>
        /// Gets or Sets EnumTypes
        /// </summary>
        [DataMember(Name = "enumTypes", EmitDefaultValue = false)]
        public EnumTypes EnumTypes { get; set; }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CLineData {\n");
            sb.Append("  NumericSeriesArray: ").Append(NumericSeriesArray).Append("\n");
            // A null label appends nothing, so the line reads "  XAxisLabel: " with no value after
            // it.
            sb.Append("  XAxisLabel: ").Append(XAxisLabel).Append("\n");
            sb.Append("  YAxisLabel: ").Append(YAxisLabel).Append("\n");
            sb.Append("  EnumTypes: ").Append(EnumTypes).Append("\n");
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
            // Returns an empty sequence, so validating a chart never reports an error, even with a
            // null series list or null labels.
            yield break;
        }
    }
}
