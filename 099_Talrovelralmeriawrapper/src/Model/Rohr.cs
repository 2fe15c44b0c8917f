using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// Properties in JSON to Pipe Selection
    /// </summary>
    [DataContract(Name = "Rohr")]
    public class Rohr : IEquatable<Rohr>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Rohr" /> class.
        /// </summary>
        /// <param name="datanormLink">datanormLink.</param>
        /// <param name="innendurchmesser">(BMI2ERP: Internal Diameter) Tube Item Internal Diameter needs to be in milimeters.</param>
        /// <param name="minimalerVerbindungsdurchmesserInMillimeterEingang">(BMI2ERP: Internal Diameter of Hole) Flange Item needs to be in milimeters.</param>
        /// <param name="nennweite">(BMI2ERP: Nominal Diameter in milimeters) (BMI2ERP: Min Pipes Nominal Diameter in mm) (BMI2ERP: Max Pipes Nominal Diameter in mm) Pipe Selection Feature.</param>
        /// <param name="rohrRauigkeit">(BMI2ERP: Wall Roughness) Tube Item Roughness needs to be mm value.</param>
        public Rohr(DatanormLink datanormLink = default(DatanormLink), double innendurchmesser = default(double), double minimalerVerbindungsdurchmesserInMillimeterEingang = default(double), int nennweite = default(int), double rohrRauigkeit = default(double))
        {
            this.DatanormLink = datanormLink;
            this.Innendurchmesser = innendurchmesser;
            this.MinimalerVerbindungsdurchmesserInMillimeterEingang = minimalerVerbindungsdurchmesserInMillimeterEingang;
            this.Nennweite = nennweite;
            this.RohrRauigkeit = rohrRauigkeit;
        }
        
        /// <summary>
        /// Gets or Sets DatanormLink
        /// </summary>
        [DataMember(Name="datanormLink", EmitDefaultValue=false)]
        public DatanormLink DatanormLink { get; set; }

        /// <summary>
        /// Gets or Sets Anschlüsse
        /// </summary>
        [DataMember(Name="anschlüsse", EmitDefaultValue=true)]
        public List<Anschluss> Anschlüsse { get; private set; }

        /// <summary>
        /// Returns false as Anschlüsse should not be serialized given that it's read-only.
        /// </summary>
        /// <returns>false (boolean)</returns>
        public bool ShouldSerializeAnschlüsse()
        {
            return false;
        }
        /// <summary>
        /// (BMI2ERP: Internal Diameter) Tube Item Internal Diameter needs to be in milimeters
        /// </summary>
        /// <value>(BMI2ERP: Internal Diameter) Tube Item Internal Diameter needs to be in milimeters</value>
        [DataMember(Name="innendurchmesser", EmitDefaultValue=false)]
        public double Innendurchmesser { get; set; }

        /// <summary>
        /// (BMI2ERP: Internal Diameter of Hole) Flange Item needs to be in milimeters
        /// </summary>
        /// <value>(BMI2ERP: Internal Diameter of Hole) Flange Item needs to be in milimeters</value>
        [DataMember(Name="minimalerVerbindungsdurchmesserInMillimeterEingang", EmitDefaultValue=false)]
        public double MinimalerVerbindungsdurchmesserInMillimeterEingang { get; set; }

        /// <summary>
        /// (BMI2ERP: Nominal Diameter in milimeters) (BMI2ERP: Min Pipes Nominal Diameter in mm) (BMI2ERP: Max Pipes Nominal Diameter in mm) Pipe Selection Feature
        /// </summary>
        /// <value>(BMI2ERP: Nominal Diameter in milimeters) (BMI2ERP: Min Pipes Nominal Diameter in mm) (BMI2ERP: Max Pipes Nominal Diameter in mm) Pipe Selection Feature</value>
        [DataMember(Name="nennweite", EmitDefaultValue=false)]
        public int Nennweite { get; set; }

        /// <summary>
        /// (BMI2ERP: Wall Roughness) Tube Item Roughness needs to be mm value
        /// </summary>
        /// <value>(BMI2ERP: Wall Roughness) Tube Item Roughness needs to be mm value</value>
        [DataMember(Name="rohrRauigkeit", EmitDefaultValue=false)]
        public double RohrRauigkeit { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Rohr {\n");
            sb.Append("  DatanormLink: ").Append(DatanormLink).Append("\n");
            sb.Append("  Anschlüsse: ").Append(Anschlüsse).Append("\n");
            sb.Append("  Innendurchmesser: ").Append(Innendurchmesser).Append("\n");
            sb.Append("  MinimalerVerbindungsdurchmesserInMillimeterEingang: ").Append(MinimalerVerbindungsdurchmesserInMillimeterEingang).Append("\n");
            sb.Append("  Nennweite: ").Append(Nennweite).Append("\n");
            sb.Append("  RohrRauigkeit: ").Append(RohrRauigkeit).Append("\n");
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
            return this.Equals(input as Rohr);
        }

        /// <summary>
        /// Returns true if Rohr instances are equal
        /// </summary>
        /// <param name="input">Instance of Rohr to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Rohr input)
        {
            if (input == null)
                return false;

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
                    this.Innendurchmesser == input.Innendurchmesser ||
                    (this.Innendurchmesser.Equals(input.Innendurchmesser))
                ) && 
                (
                    this.MinimalerVerbindungsdurchmesserInMillimeterEingang == input.MinimalerVerbindungsdurchmesserInMillimeterEingang ||
                    (this.MinimalerVerbindungsdurchmesserInMillimeterEingang.Equals(input.MinimalerVerbindungsdurchmesserInMillimeterEingang))
                ) && 
                (
                    this.Nennweite == input.Nennweite ||
                    (this.Nennweite.Equals(input.Nennweite))
                ) && 
                (
                    this.RohrRauigkeit == input.RohrRauigkeit ||
                    (this.RohrRauigkeit.Equals(input.RohrRauigkeit))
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
                    hashCode = hashCode * 59 + this.DatanormLink.GetHashCode();
                if (this.Anschlüsse != null)
                    hashCode = hashCode * 59 + this.Anschlüsse.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));
                hashCode = hashCode * 59 + this.Innendurchmesser.GetHashCode();
                hashCode = hashCode * 59 + this.MinimalerVerbindungsdurchmesserInMillimeterEingang.GetHashCode();
                hashCode = hashCode * 59 + this.Nennweite.GetHashCode();
                hashCode = hashCode * 59 + this.RohrRauigkeit.GetHashCode();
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
