/*
 * Holds a module version as four integers, each zero unless given to the constructor, and all
 * settable later. The text form puts each number on its own line, and JSON uses the lower-case
 * DataMember names. Two versions are equal only when major, minor, build and revision all match.
 * The hash mixes the same four numbers in the same order, so equal versions always hash alike.
 * Validation accepts any values, negative ones included.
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
    /// Data type used to hold the Service Application module descriptive version.
    /// </summary>
    [DataContract(Name = "RalmeriaVersion")]
    public class RalmeriaVersion : IEquatable<RalmeriaVersion>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalmeriaVersion" /> class.
        /// </summary>
        /// <param name="major">major (default to 0).</param>
        /// <param name="minor">minor (default to 0).</param>
        /// <param name="build">build (default to 0).</param>
        /// <param name="revision">revision (default to 0).</param>
        public RalmeriaVersion(int major = 0, int minor = 0, int build = 0, int revision = 0)
        {
            // No range check is made, so negative numbers are stored exactly as given.
            this.Major = major;
            this.Minor = minor;
            this.Build = build;
            this.Revision = revision;
        }
        
        /// <summary>
        /// Gets or Sets Major
        /// </summary>
        [DataMember(Name = "major", EmitDefaultValue = false)]
        public int Major { get; set; }

        /// <summary>
        /// Gets or Sets Minor
        /// </summary>
        [DataMember(Name = "minor", EmitDefaultValue = false)]
        public int Minor { get; set; }

        /// <summary>
        /// Gets or Sets Build
        /// </summary>
        [DataMember(Name = "build", EmitDefaultValue = false)]
        public int Build { get; set; }

        /// <summary>
        /// Gets or Sets Revision
        /// </summary>
        [DataMember(Name = "revision", EmitDefaultValue = false)]
        public int Revision { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalmeriaVersion {\n");
            sb.Append("  Major: ").Append(Major).Append("\n");
            sb.Append("  Minor: ").Append(Minor).Append("\n");
            sb.Append("  Build: ").Append(Build).Append("\n");
            sb.Append("  Revision: ").Append(Revision).Append("\n");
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
            // A null argument or an object of another type makes the cast give null, so the typed
            // overload returns false.
            return this.Equals(input as RalmeriaVersion);
        }

        /// <summary>
        /// Returns true if RalmeriaVersion instances are equal
        /// </summary>
        /// <param name="input">Instance of RalmeriaVersion to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalmeriaVersion input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.Major == input.Major ||
                    (this.Major.Equals(input.Major))
                ) && 
                (
                    this.Minor == input.Minor ||
                    (this.Minor.Equals(input.Minor))
                ) && 
                (
                    this.Build == input.Build ||
                    (this.Build.Equals(input.Build))
                ) && 
                (
                    this.Revision == input.Revision ||
                    (this.Revision.Equals(input.Revision))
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
                hashCode = hashCode * 59 + this.Major.GetHashCode();
                hashCode = hashCode * 59 + this.Minor.GetHashCode();
                hashCode = hashCode * 59 + this.Build.GetHashCode();
                hashCode = hashCode * 59 + this.Revision.GetHashCode();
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
            // Yields no results, so every instance passes validation whatever its numbers.
            yield break;
        }
    }
}
