/*
 * Describes one GAEB format the service offers, pairing a display name with the file extension
 * that identifies it. Both values are optional and unchecked. The constructor only stores them,
 * ToString and ToJson render them, and validation always passes.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Talrovel.ralmeria.Export.Model
{ 
    /// <summary>
    /// Format of the Gaeb file.
    /// </summary>
    [DataContract(Name = "GaebFormat")]
    internal class GaebFormat : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GaebFormat" /> class.
        /// </summary>
        /// <param name="displayName">displayName.</param>
        /// <param name="fileExtension">fileExtension.</param>
        public GaebFormat(string displayName = default(string), string fileExtension = default(string))
        {
            // Both arguments default to null and are stored as given. Null values are written to
            // JSON as explicit nulls, because EmitDefaultValue is true on both members.
            this.DisplayName = displayName;
            this.FileExtension = fileExtension;
        }
        
        /// <summary>
        /// Gets or Sets DisplayName
        /// </summary>
        [DataMember(Name = "displayName", EmitDefaultValue = true)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or Sets FileExtension
        /// </summary>
        [DataMember(Name = "fileExtension", EmitDefaultValue = true)]
        public string FileExtension { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null values print as nothing after their labels, so a missing extension shows as "
            // FileExtension: ".
            var sb = new StringBuilder();
            sb.Append("class GaebFormat {\n");
            sb.Append("  DisplayName: ").Append(DisplayName).Append("\n");
            sb.Append("  FileExtension: ").Append(FileExtension).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Yields the two keys "displayName" and "fileExtension", as the DataContract opt-in
            // limits output to DataMember members.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules apply, so the result is always empty.
            yield break;
        }
    }
}
