/*
 * Wraps a language id string that is read from JSON and never written back. Value has a private
 * setter and no constructor sets it. Only Newtonsoft.Json fills it during deserialization, since
 * it may use a non-public setter on a member marked DataMember. ShouldSerializeValue is a name
 * Newtonsoft.Json looks for by convention; it always returns false, so the value is left out when
 * writing.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Talrovel.ralmeria.Export.Model
{ 
    /// <summary>
    /// An object wrapping the language id 
    /// </summary>
    [DataContract(Name = "LanguageId")]
    internal class LanguageId : IValidatableObject
    { 
        /// <summary>
        /// The literal value of the language id
        /// </summary>
        /// <value>The literal value of the language id</value>
        [DataMember(Name = "value", EmitDefaultValue = true)]
        public string Value { get; private set; }

        /// <summary>
        /// Returns false as Value should not be serialized given that it's read-only.
        /// </summary>
        /// <returns>false (boolean)</returns>
        public bool ShouldSerializeValue()
        {
            // Value is read-only, no need to serialize it.
            return false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageId" /> class.
        /// </summary>
        [JsonConstructor]
        public LanguageId() { }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Unlike ToJson, this text does show Value, so it is where a deserialized id becomes
            // visible, for example "  Value: en".
            var sb = new StringBuilder();
            sb.Append("class LanguageId {\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // ShouldSerializeValue returns false and Value is the only member, so this always
            // yields an empty object, "{}".
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules apply, so validation passes even when Value is null.
            yield break;
        }
    }
}
