using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// Collection of attributes, connections, etc
    /// </summary>
    [DataContract(Name = "TechnicalData")]
    public class TechnicalData : IEquatable<TechnicalData>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TechnicalData" /> class.
        /// </summary>
        /// <param name="items">items.</param>
        /// <param name="connections">Help: check out the description to view by Type.</param>
        public TechnicalData(TechnicalDataItems items = default(TechnicalDataItems), List<Connection> connections = default(List<Connection>))
        {
            this.Items = items;
            this.Connections = connections;
        }
        
        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="items", EmitDefaultValue=true)]
        public TechnicalDataItems Items { get; set; }

        /// <summary>
        /// Help: check out the description to view by Type
        /// </summary>
        /// <value>Help: check out the description to view by Type</value>
        [DataMember(Name="connections", EmitDefaultValue=true)]
        public List<Connection> Connections { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class TechnicalData {\n");
            sb.Append("  Items: ").Append(Items).Append("\n");
            sb.Append("  Connections: ").Append(Connections).Append("\n");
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
            return this.Equals(input as TechnicalData);
        }

        /// <summary>
        /// Returns true if TechnicalData instances are equal
        /// </summary>
        /// <param name="input">Instance of TechnicalData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(TechnicalData input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.Items == input.Items ||
                    (this.Items != null &&
                    this.Items.Equals(input.Items))
                ) && 
                (
                    this.Connections == input.Connections ||
                    this.Connections != null &&
                    input.Connections != null &&
                    this.Connections.SequenceEqual(input.Connections)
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
                if (this.Items != null)
                    hashCode = hashCode * 59 + this.Items.GetHashCode();
                if (this.Connections != null)
                    foreach (var connection in this.Connections)
                        hashCode = hashCode * 59 + (connection != null ? connection.GetHashCode() : 0);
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
