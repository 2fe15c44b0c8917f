/*
 * Holds one series of a chart: its points and, for each axis, a unit type and a unit name kept as
 * free strings. CLineData holds a list of these, and NumericDataPoint supplies the points. Nothing
 * ties the unit strings to the EnumTypes choices or checks them against each other.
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
    [DataContract(Name = "NumericSeries")]
    public class NumericSeries : IValidatableObject
    {
        /// <summary>
        /// Every argument is optional and defaults to null, so new NumericSeries() has no point
        /// list and no units.
        /// </summary>
        public NumericSeries(List<NumericDataPoint> dataPoints = default(List<NumericDataPoint>), string xUnitType = default(string), string yUnitType = default(string), string xUnitName = default(string), string yUnitName = default(string))
        {
            // The list is stored by reference, so a caller that keeps adding to its own list also
            // changes this series.
            this.DataPoints = dataPoints;
            this.XUnitType = xUnitType;
            this.YUnitType = yUnitType;
            // Every member here has EmitDefaultValue true, so a null list or null string is still
            // written, for example "dataPoints": null, and every key appears in the JSON.
            this.XUnitName = xUnitName;
            this.YUnitName = yUnitName;
        }
        
        /// <summary>
        /// Gets or Sets DataPoints
        /// </summary>
        [DataMember(Name = "dataPoints", EmitDefaultValue = true)]
        public List<NumericDataPoint> DataPoints { get; set; }

        /// <summary>
        /// Gets or Sets XUnitType
        /// </summary>
        [DataMember(Name = "xUnitType", EmitDefaultValue = true)]
        public string XUnitType { get; set; }
        
        /// <summary>
        /// Gets or Sets YUnitType
        /// </summary>
        [DataMember(Name = "yUnitType", EmitDefaultValue = true)]
        public string YUnitType { get; set; }
        
        /// <summary>
        /// Gets or Sets XUnitName
        /// </summary>
        [DataMember(Name = "xUnitName", EmitDefaultValue = true)]
        public string XUnitName { get; set; }
        
        /// <summary>
        /// Gets or Sets YUnitName
        /// </summary>
        [DataMember(Name = "yUnitName", EmitDefaultValue = true)]
        public string YUnitName { get; set; }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class NumericSeries {\n");
            sb.Append("  DataPoints: ").Append(DataPoints).Append("\n");
            // A null unit string appends nothing, the same as an empty string, so ToString cannot
            // tell null from empty, while ToJson writes null and "" differently.
            sb.Append("  XUnitType: ").Append(XUnitType).Append("\n");
            sb.Append("  YUnitType: ").Append(YUnitType).Append("\n");
            sb.Append("  XUnitName: ").Append(XUnitName).Append("\n");
            sb.Append("  YUnitName: ").Append(YUnitName).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The nested points are written inside this output, and each one drops its zero
            // coordinates by its own attributes.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Returns an empty sequence, so a null point list or unset unit names pass validation.
            yield break;
        }
    }
}
