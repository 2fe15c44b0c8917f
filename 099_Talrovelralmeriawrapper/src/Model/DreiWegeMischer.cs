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
    /// DreiWegeMischer
    /// </summary>
    [DataContract(Name = "DreiWegeMischer")]
    public class DreiWegeMischer : IEquatable<DreiWegeMischer>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DreiWegeMischer" /> class.
        /// </summary>
        /// <param name="datanormLink">datanormLink.</param>
        /// <param name="kvsWert">kvsWert.</param>
        /// <param name="nennweite">nennweite.</param>
        public DreiWegeMischer(DatanormLink datanormLink = default(DatanormLink), double kvsWert = default(double), int nennweite = default(int))
        {
            this.DatanormLink = datanormLink;
            this.KvsWert = kvsWert;
            this.Nennweite = nennweite;
        }
        
        /// <summary>
        /// Gets or Sets DatanormLink
        /// </summary>
        [DataMember(Name = "datanormLink", EmitDefaultValue = false)]
        public DatanormLink DatanormLink { get; set; }

        /// <summary>
        /// Gets or Sets Anschlüsse
        /// </summary>
        [DataMember(Name = "anschlüsse", EmitDefaultValue = true)]
        public List<Anschluss> Anschlüsse { get; private set; }
        /// <summary>
        /// Returns false as Anschlüsse should not be serialized given that it's read-only.
        /// </summary>
        /// <returns>false (boolean)</returns>
        public bool ShouldSerializeAnschlüsse()
        {
            // Anschlüsse is read-only, we should not serialize.
            return false;
        }

        /// <summary>
        /// Gets or Sets KvsWert
        /// </summary>
        [DataMember(Name = "kvsWert", EmitDefaultValue = false)]
        public double KvsWert { get; set; }

        /// <summary>
        /// Gets or Sets Nennweite
        /// </summary>
        [DataMember(Name = "nennweite", EmitDefaultValue = false)]
        public int Nennweite { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class DreiWegeMischer {\n");
            sb.Append("  DatanormLink: ").Append(this.DatanormLink).Append("\n");
            sb.Append("  Anschlüsse: ").Append(this.Anschlüsse).Append("\n");
            sb.Append("  KvsWert: ").Append(this.KvsWert).Append("\n");
            sb.Append("  Nennweite: ").Append(this.Nennweite).Append("\n");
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
            return this.Equals(input as DreiWegeMischer);
        }

        /// <summary>
        /// Returns true if DreiWegeMischer instances are equal
        /// </summary>
        /// <param name="input">Instance of DreiWegeMischer to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(DreiWegeMischer input)
        {
            if (input == null)
            {
                return false;
            }
            return 
                (
                    this.DatanormLink == input.DatanormLink ||
                    (this.DatanormLink != null &&
                    this.DatanormLink.Equals(input.DatanormLink))
                ) && 
                (
                    this.Anschlüsse == input.Anschlüsse ||
                    this.Anschlüsse != null &&
                    input.Anschlüsse != null &&
                    this.Anschlüsse.SequenceEqual(input.Anschlüsse)
                ) && 
                (
                    this.KvsWert == input.KvsWert ||
                    (this.KvsWert.Equals(input.KvsWert))
                ) && 
                (
                    this.Nennweite == input.Nennweite ||
                    (this.Nennweite.Equals(input.Nennweite))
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
                if (this.DatanormLink != null)
                {
                    hashCode = (hashCode * 59) + this.DatanormLink.GetHashCode();
                }
                if (this.Anschlüsse != null)
                {
                    foreach (var anschluss in this.Anschlüsse)
                    {
                        hashCode = (hashCode * 59) + (anschluss == null ? 0 : anschluss.GetHashCode());
                    }
                }
                hashCode = (hashCode * 59) + this.KvsWert.GetHashCode();
                hashCode = (hashCode * 59) + this.Nennweite.GetHashCode();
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
