/*
 * Holds one tank record that Newtonsoft.Json reads and writes under its DataMember names, with a
 * constructor that fills every property except Anschlüsse. ToJson serializes it, and the
 * ShouldSerialize hook keeps Anschlüsse out of that output. Equals compares field by field, and
 * lists item by item in order. GetHashCode mixes the same fields, so equal instances hash alike.
 * Validate adds no checks of its own.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// ThermoTank
    /// </summary>
    [DataContract(Name = "ThermoTank")]
    public class ThermoTank : IEquatable<ThermoTank>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ThermoTank" /> class.
        /// </summary>
        /// <param name="datanormLink">datanormLink.</param>
        /// <param name="abstandUntersterAnschlussZuUntererSchweissnaht">abstandUntersterAnschlussZuUntererSchweissnaht.</param>
        /// <param name="anschlussDurchmesserInnen">anschlussDurchmesserInnen.</param>
        /// <param name="bauhoeheH">bauhoeheH.</param>
        /// <param name="druckStufe">druckStufe.</param>
        /// <param name="durchmesser">durchmesser.</param>
        /// <param name="kippMass">kippMass.</param>
        /// <param name="kvWerte">kvWerte.</param>
        /// <param name="maximaleStroemungsGeschwindigkeitNachladung">maximaleStroemungsGeschwindigkeitNachladung.</param>
        /// <param name="maximaleStroemungsGeschwindigkeitZapfung">maximaleStroemungsGeschwindigkeitZapfung.</param>
        /// <param name="maximaleStroemungsGeschwindigkeitZirkulation">maximaleStroemungsGeschwindigkeitZirkulation.</param>
        /// <param name="tankbodenVolumen">tankbodenVolumen.</param>
        /// <param name="tankVolumen">tankVolumen.</param>
        /// <param name="zylinderHoehe">zylinderHoehe.</param>
        public ThermoTank(DatanormLink datanormLink = default(DatanormLink), double abstandUntersterAnschlussZuUntererSchweissnaht = default(double), double anschlussDurchmesserInnen = default(double), double bauhoeheH = default(double), int? druckStufe = default(int?), double durchmesser = default(double), double kippMass = default(double), List<double> kvWerte = default(List<double>), double maximaleStroemungsGeschwindigkeitNachladung = default(double), double maximaleStroemungsGeschwindigkeitZapfung = default(double), double maximaleStroemungsGeschwindigkeitZirkulation = default(double), double tankbodenVolumen = default(double), double tankVolumen = default(double), double zylinderHoehe = default(double))
        {
            // Every argument defaults to null or zero, so new ThermoTank() yields all doubles at
            // 0.0. Because those doubles carry EmitDefaultValue = false, a tank built this way
            // serializes without any of them, and a real zero cannot be told apart from an absent
            // value.
            this.DatanormLink = datanormLink;
            this.AbstandUntersterAnschlussZuUntererSchweissnaht = abstandUntersterAnschlussZuUntererSchweissnaht;
            this.AnschlussDurchmesserInnen = anschlussDurchmesserInnen;
            this.BauhoeheH = bauhoeheH;
            // DruckStufe is the only nullable number here. Its EmitDefaultValue = true means a
            // null value is still written, as a JSON null.
            this.DruckStufe = druckStufe;
            this.Durchmesser = durchmesser;
            this.KippMass = kippMass;
            // The list reference is stored as passed, so later changes to the caller's list show
            // up in this tank and in its Equals and GetHashCode results.
            this.KvWerte = kvWerte;
            this.MaximaleStroemungsGeschwindigkeitNachladung = maximaleStroemungsGeschwindigkeitNachladung;
            // None of these doubles gets a range check here or in Validate, so negative or NaN
            // values are stored as given.
            this.MaximaleStroemungsGeschwindigkeitZapfung = maximaleStroemungsGeschwindigkeitZapfung;
            this.MaximaleStroemungsGeschwindigkeitZirkulation = maximaleStroemungsGeschwindigkeitZirkulation;
            this.TankbodenVolumen = tankbodenVolumen;
            this.TankVolumen = tankVolumen;
            // Anschlüsse is not a parameter and is never set here, so it stays null after
            // construction; only its private setter can fill it.
            this.ZylinderHoehe = zylinderHoehe;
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
            // Newtonsoft.Json looks for a method named ShouldSerialize plus the exact property
            // name, umlaut included, and skips the property when the method returns false. ToJson
            // therefore never writes anschlüsse, even when the list is filled.
            return false;
        }

        /// <summary>
        /// Gets or Sets AbstandUntersterAnschlussZuUntererSchweissnaht
        /// </summary>
        [DataMember(Name = "abstandUntersterAnschlussZuUntererSchweissnaht", EmitDefaultValue = false)]
        public double AbstandUntersterAnschlussZuUntererSchweissnaht { get; set; }

        /// <summary>
        /// Gets or Sets AnschlussDurchmesserInnen
        /// </summary>
        [DataMember(Name = "anschlussDurchmesserInnen", EmitDefaultValue = false)]
        public double AnschlussDurchmesserInnen { get; set; }

        /// <summary>
        /// Gets or Sets BauhoeheH
        /// </summary>
        [DataMember(Name = "bauhoeheH", EmitDefaultValue = false)]
        public double BauhoeheH { get; set; }

        /// <summary>
        /// Gets or Sets DruckStufe
        /// </summary>
        [DataMember(Name = "druckStufe", EmitDefaultValue = true)]
        public int? DruckStufe { get; set; }

        /// <summary>
        /// Gets or Sets Durchmesser
        /// </summary>
        [DataMember(Name = "durchmesser", EmitDefaultValue = false)]
        public double Durchmesser { get; set; }

        /// <summary>
        /// Gets or Sets KippMass
        /// </summary>
        [DataMember(Name = "kippMass", EmitDefaultValue = false)]
        public double KippMass { get; set; }

        /// <summary>
        /// Gets or Sets KvWerte
        /// </summary>
        [DataMember(Name = "kvWerte", EmitDefaultValue = true)]
        public List<double> KvWerte { get; set; }

        /// <summary>
        /// Gets or Sets MaximaleStroemungsGeschwindigkeitNachladung
        /// </summary>
        [DataMember(Name = "maximaleStroemungsGeschwindigkeitNachladung", EmitDefaultValue = false)]
        public double MaximaleStroemungsGeschwindigkeitNachladung { get; set; }

        /// <summary>
        /// Gets or Sets MaximaleStroemungsGeschwindigkeitZapfung
        /// </summary>
        [DataMember(Name = "maximaleStroemungsGeschwindigkeitZapfung", EmitDefaultValue = false)]
        public double MaximaleStroemungsGeschwindigkeitZapfung { get; set; }

        /// <summary>
        /// Gets or Sets MaximaleStroemungsGeschwindigkeitZirkulation
        /// </summary>
        [DataMember(Name = "maximaleStroemungsGeschwindigkeitZirkulation", EmitDefaultValue = false)]
        public double MaximaleStroemungsGeschwindigkeitZirkulation { get; set; }

        /// <summary>
        /// Gets or Sets TankbodenVolumen
        /// </summary>
        [DataMember(Name = "tankbodenVolumen", EmitDefaultValue = false)]
        public double TankbodenVolumen { get; set; }

        /// <summary>
        /// Gets or Sets TankVolumen
        /// </summary>
        [DataMember(Name = "tankVolumen", EmitDefaultValue = false)]
        public double TankVolumen { get; set; }

        /// <summary>
        /// Gets or Sets ZylinderHoehe
        /// </summary>
        [DataMember(Name = "zylinderHoehe", EmitDefaultValue = false)]
        public double ZylinderHoehe { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug dump with one field per line, in declaration order.
            var sb = new StringBuilder();
            sb.Append("class ThermoTank {\n");
            sb.Append("  DatanormLink: ").Append(DatanormLink).Append("\n");
            // Appending a list calls its ToString, which prints the list's type name rather than
            // its items; a null list leaves the value empty.
            sb.Append("  Anschlüsse: ").Append(Anschlüsse).Append("\n");
            // Doubles are formatted with the current culture, so 1.5 may print as 1,5 under a
            // German culture.
            sb.Append("  AbstandUntersterAnschlussZuUntererSchweissnaht: ").Append(AbstandUntersterAnschlussZuUntererSchweissnaht).Append("\n");
            sb.Append("  AnschlussDurchmesserInnen: ").Append(AnschlussDurchmesserInnen).Append("\n");
            sb.Append("  BauhoeheH: ").Append(BauhoeheH).Append("\n");
            // A null DruckStufe appends nothing after the colon.
            sb.Append("  DruckStufe: ").Append(DruckStufe).Append("\n");
            sb.Append("  Durchmesser: ").Append(Durchmesser).Append("\n");
            sb.Append("  KippMass: ").Append(KippMass).Append("\n");
            // KvWerte likewise shows as its type name, not as its numbers.
            sb.Append("  KvWerte: ").Append(KvWerte).Append("\n");
            sb.Append("  MaximaleStroemungsGeschwindigkeitNachladung: ").Append(MaximaleStroemungsGeschwindigkeitNachladung).Append("\n");
            sb.Append("  MaximaleStroemungsGeschwindigkeitZapfung: ").Append(MaximaleStroemungsGeschwindigkeitZapfung).Append("\n");
            sb.Append("  MaximaleStroemungsGeschwindigkeitZirkulation: ").Append(MaximaleStroemungsGeschwindigkeitZirkulation).Append("\n");
            sb.Append("  TankbodenVolumen: ").Append(TankbodenVolumen).Append("\n");
            sb.Append("  TankVolumen: ").Append(TankVolumen).Append("\n");
            sb.Append("  ZylinderHoehe: ").Append(ZylinderHoehe).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Uses the DataMember names, for example tankVolumen. It omits zero-valued doubles and
            // a null DatanormLink because of EmitDefaultValue = false, and it leaves out
            // Anschlüsse through ShouldSerializeAnschlüsse.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, or any object that is not a ThermoTank, into null, and the
            // typed overload answers that with false.
            return this.Equals(input as ThermoTank);
        }

        /// <summary>
        /// Returns true if ThermoTank instances are equal
        /// </summary>
        /// <param name="input">Instance of ThermoTank to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ThermoTank input)
        {
            // Only a null argument is rejected up front; comparing an instance with itself falls
            // through to the field checks, which all pass.
            if (input == null)
                return false;

            // Every field must match. DatanormLink matches when both are the same reference,
            // including both null, or when DatanormLink.Equals agrees. Lists match when both are
            // null, or when both are non-null with equal items in the same order, so a null list
            // and an empty list differ. For doubles, == handles ordinary values, and the Equals
            // fallback makes two NaN values count as equal, since NaN == NaN is false.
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
                    this.AbstandUntersterAnschlussZuUntererSchweissnaht == input.AbstandUntersterAnschlussZuUntererSchweissnaht ||
                    this.AbstandUntersterAnschlussZuUntererSchweissnaht.Equals(input.AbstandUntersterAnschlussZuUntererSchweissnaht)
                ) && 
                (
                    this.AnschlussDurchmesserInnen == input.AnschlussDurchmesserInnen ||
                    this.AnschlussDurchmesserInnen.Equals(input.AnschlussDurchmesserInnen)
                ) && 
                (
                    this.BauhoeheH == input.BauhoeheH ||
                    this.BauhoeheH.Equals(input.BauhoeheH)
                ) && 
                (
                    this.DruckStufe == input.DruckStufe ||
                    (this.DruckStufe != null &&
                    this.DruckStufe.Equals(input.DruckStufe))
                ) && 
                (
                    this.Durchmesser == input.Durchmesser ||
                    this.Durchmesser.Equals(input.Durchmesser)
                ) && 
                (
                    this.KippMass == input.KippMass ||
                    this.KippMass.Equals(input.KippMass)
                ) && 
                (
                    this.KvWerte == input.KvWerte ||
                    this.KvWerte != null &&
                    input.KvWerte != null &&
                    this.KvWerte.SequenceEqual(input.KvWerte)
                ) && 
                (
                    this.MaximaleStroemungsGeschwindigkeitNachladung == input.MaximaleStroemungsGeschwindigkeitNachladung ||
                    this.MaximaleStroemungsGeschwindigkeitNachladung.Equals(input.MaximaleStroemungsGeschwindigkeitNachladung)
                ) && 
                (
                    this.MaximaleStroemungsGeschwindigkeitZapfung == input.MaximaleStroemungsGeschwindigkeitZapfung ||
                    this.MaximaleStroemungsGeschwindigkeitZapfung.Equals(input.MaximaleStroemungsGeschwindigkeitZapfung)
                ) && 
                (
                    this.MaximaleStroemungsGeschwindigkeitZirkulation == input.MaximaleStroemungsGeschwindigkeitZirkulation ||
                    this.MaximaleStroemungsGeschwindigkeitZirkulation.Equals(input.MaximaleStroemungsGeschwindigkeitZirkulation)
                ) && 
                (
                    this.TankbodenVolumen == input.TankbodenVolumen ||
                    this.TankbodenVolumen.Equals(input.TankbodenVolumen)
                ) && 
                (
                    this.TankVolumen == input.TankVolumen ||
                    this.TankVolumen.Equals(input.TankVolumen)
                ) && 
                (
                    this.ZylinderHoehe == input.ZylinderHoehe ||
                    this.ZylinderHoehe.Equals(input.ZylinderHoehe)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Each step folds in one field as hashCode * 59 + fieldHash. It covers the same fields
            // that Equals compares, so equal tanks give equal hashes.
            unchecked // Overflow is fine, just wrap
            {
                // Example: with DatanormLink and Anschlüsse both null, neither if adds anything,
                // so the first double step yields 41 * 59 = 2419 plus the hash of
                // AbstandUntersterAnschlussZuUntererSchweissnaht.
                int hashCode = 41;
                if (this.DatanormLink != null)
                    hashCode = hashCode * 59 + this.DatanormLink.GetHashCode();
                // The list hash is folded from seed 41 in item order, with a null item counting as
                // 0. An empty list folds to 41 and still changes hashCode, while a null list is
                // skipped, which fits Equals treating the two as different.
                if (this.Anschlüsse != null)
                    hashCode = hashCode * 59 + this.Anschlüsse.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));
                    // Despite its indentation, this line is not under the if above. Every double
                    // is hashed on every call, because value types cannot be null.
                    hashCode = hashCode * 59 + this.AbstandUntersterAnschlussZuUntererSchweissnaht.GetHashCode();
                    hashCode = hashCode * 59 + this.AnschlussDurchmesserInnen.GetHashCode();
                    hashCode = hashCode * 59 + this.BauhoeheH.GetHashCode();
                // DruckStufe is skipped when null, so a null DruckStufe leaves hashCode unchanged
                // at this step.
                if (this.DruckStufe != null)
                    hashCode = hashCode * 59 + this.DruckStufe.GetHashCode();
                    hashCode = hashCode * 59 + this.Durchmesser.GetHashCode();
                    hashCode = hashCode * 59 + this.KippMass.GetHashCode();
                // KvWerte is folded item by item in order, so the same numbers in a different
                // order give a different hash, just as SequenceEqual in Equals requires the same
                // order.
                if (this.KvWerte != null)
                    hashCode = hashCode * 59 + this.KvWerte.Aggregate(41, (h, x) => h * 59 + x.GetHashCode());
                    hashCode = hashCode * 59 + this.MaximaleStroemungsGeschwindigkeitNachladung.GetHashCode();
                    hashCode = hashCode * 59 + this.MaximaleStroemungsGeschwindigkeitZapfung.GetHashCode();
                    hashCode = hashCode * 59 + this.MaximaleStroemungsGeschwindigkeitZirkulation.GetHashCode();
                    hashCode = hashCode * 59 + this.TankbodenVolumen.GetHashCode();
                    hashCode = hashCode * 59 + this.TankVolumen.GetHashCode();
                    hashCode = hashCode * 59 + this.ZylinderHoehe.GetHashCode();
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
            // Yields an empty sequence, so this type adds no failures of its own when it is
            // validated. The explicit implementation makes it reachable only through
            // IValidatableObject.
            yield break;
        }
    }
}
