/*
 * Holds one fresh-water station record as a plain serializable object: the constructor stores the
 * values it is given, ToString and ToJson render them, and Equals and GetHashCode compare them
 * field by field. Equality and hashing follow one scheme, so two instances that Equals treats as
 * equal give the same hash and can share a slot in a dictionary or set. The three point lists and
 * the connection list are compared element by element through SequenceEqual and hashed through
 * SequenceHashCode. Anschlüsse is never assigned by the constructor, and ShouldSerializeAnschlüsse
 * keeps it out of JSON output.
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
    /// FrischwasserStation
    /// </summary>
    [DataContract(Name = "FrischwasserStation")]
    public class FrischwasserStation : IEquatable<FrischwasserStation>, IValidatableObject
    {
        /// <summary>
        /// Defines WaermetauscherAusführung
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum WaermetauscherAusführungEnum
        {
            /// <summary>
            /// Enum Cu for value: Cu
            /// </summary>
            [EnumMember(Value = "Cu")]
            Cu = 1,
            /// <summary>
            /// Enum VollEdelstahl for value: VollEdelstahl
            /// </summary>
            [EnumMember(Value = "VollEdelstahl")]
            VollEdelstahl = 2
        }
        /// <summary>
        /// Gets or Sets WaermetauscherAusführung
        /// </summary>
        [DataMember(Name = "waermetauscherAusführung", EmitDefaultValue = false)]
        public WaermetauscherAusführungEnum? WaermetauscherAusführung { get; set; }
        /// <summary>
        /// Defines GeraeteTyp
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum GeraeteTypEnum
        {
            /// <summary>
            /// Enum S for value: S
            /// </summary>
            [EnumMember(Value = "S")]
            S = 1,
            /// <summary>
            /// Enum M for value: M
            /// </summary>
            [EnumMember(Value = "M")]
            M = 2,
            /// <summary>
            /// Enum L for value: L
            /// </summary>
            [EnumMember(Value = "L")]
            L = 3
        }
        /// <summary>
        /// Gets or Sets GeraeteTyp
        /// </summary>
        [DataMember(Name = "geraeteTyp", EmitDefaultValue = false)]
        public GeraeteTypEnum? GeraeteTyp { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="FrischwasserStation" /> class.
        /// </summary>
        /// <param name="datanormLink">datanormLink.</param>
        /// <param name="anzahlGeraete">anzahlGeraete.</param>
        /// <param name="integriertePumpe">integriertePumpe.</param>
        /// <param name="kennliniePrimaer">kennliniePrimaer.</param>
        /// <param name="kennlinieSekundaer">kennlinieSekundaer.</param>
        /// <param name="minimaleAufstellflaechenBreite">minimaleAufstellflaechenBreite.</param>
        /// <param name="minimaleAufstellflaechenTiefe">minimaleAufstellflaechenTiefe.</param>
        /// <param name="nennweite">nennweite.</param>
        /// <param name="plattenanzahl">plattenanzahl.</param>
        /// <param name="pumpe">pumpe.</param>
        /// <param name="pumpenkennlinie">pumpenkennlinie.</param>
        /// <param name="waermetauscherAusführung">waermetauscherAusführung.</param>
        /// <param name="geraeteTyp">geraeteTyp.</param>
        public FrischwasserStation(DatanormLink datanormLink = default(DatanormLink), int anzahlGeraete = default(int), DatanormLink integriertePumpe = default(DatanormLink), List<KennlinienPunkt> kennliniePrimaer = default(List<KennlinienPunkt>), List<KennlinienPunkt> kennlinieSekundaer = default(List<KennlinienPunkt>), double minimaleAufstellflaechenBreite = default(double), double minimaleAufstellflaechenTiefe = default(double), int nennweite = default(int), int plattenanzahl = default(int), Pumpe pumpe = default(Pumpe), List<KennlinienPunkt> pumpenkennlinie = default(List<KennlinienPunkt>), WaermetauscherAusführungEnum? waermetauscherAusführung = default(WaermetauscherAusführungEnum?), GeraeteTypEnum? geraeteTyp = default(GeraeteTypEnum?))
        {
            // Each value is stored as given with no checks, so counts and sizes may be zero or
            // negative; the lists are stored by reference, so later changes the caller makes to
            // them show through this instance and also change what Equals and GetHashCode return.
            this.DatanormLink = datanormLink;
            this.AnzahlGeraete = anzahlGeraete;
            this.IntegriertePumpe = integriertePumpe;
            this.KennliniePrimaer = kennliniePrimaer;
            this.KennlinieSekundaer = kennlinieSekundaer;
            this.MinimaleAufstellflaechenBreite = minimaleAufstellflaechenBreite;
            this.MinimaleAufstellflaechenTiefe = minimaleAufstellflaechenTiefe;
            this.Nennweite = nennweite;
            this.Plattenanzahl = plattenanzahl;
            this.Pumpe = pumpe;
            this.Pumpenkennlinie = pumpenkennlinie;
            this.WaermetauscherAusführung = waermetauscherAusführung;
            this.GeraeteTyp = geraeteTyp;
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
            // Newtonsoft calls a public ShouldSerialize method named after a property before
            // writing that property; returning false here means ToJson leaves out anschlüsse even
            // though its DataMember sets EmitDefaultValue = true.
            return false;
        }
        /// <summary>
        /// Gets or Sets AnzahlGeraete
        /// </summary>
        [DataMember(Name = "anzahlGeraete", EmitDefaultValue = false)]
        public int AnzahlGeraete { get; set; }

        /// <summary>
        /// Gets or Sets IntegriertePumpe
        /// </summary>
        [DataMember(Name = "integriertePumpe", EmitDefaultValue = false)]
        public DatanormLink IntegriertePumpe { get; set; }

        /// <summary>
        /// Gets or Sets KennliniePrimaer
        /// </summary>
        [DataMember(Name = "kennliniePrimaer", EmitDefaultValue = true)]
        public List<KennlinienPunkt> KennliniePrimaer { get; set; }

        /// <summary>
        /// Gets or Sets KennlinieSekundaer
        /// </summary>
        [DataMember(Name = "kennlinieSekundaer", EmitDefaultValue = true)]
        public List<KennlinienPunkt> KennlinieSekundaer { get; set; }

        /// <summary>
        /// Gets or Sets MinimaleAufstellflaechenBreite
        /// </summary>
        [DataMember(Name = "minimaleAufstellflaechenBreite", EmitDefaultValue = false)]
        public double MinimaleAufstellflaechenBreite { get; set; }

        /// <summary>
        /// Gets or Sets MinimaleAufstellflaechenTiefe
        /// </summary>
        [DataMember(Name = "minimaleAufstellflaechenTiefe", EmitDefaultValue = false)]
        public double MinimaleAufstellflaechenTiefe { get; set; }

        /// <summary>
        /// Gets or Sets Nennweite
        /// </summary>
        [DataMember(Name = "nennweite", EmitDefaultValue = false)]
        public int Nennweite { get; set; }

        /// <summary>
        /// Gets or Sets Plattenanzahl
        /// </summary>
        [DataMember(Name = "plattenanzahl", EmitDefaultValue = false)]
        public int Plattenanzahl { get; set; }

        /// <summary>
        /// Gets or Sets Pumpe
        /// </summary>
        [DataMember(Name = "pumpe", EmitDefaultValue = false)]
        public Pumpe Pumpe { get; set; }

        /// <summary>
        /// Gets or Sets Pumpenkennlinie
        /// </summary>
        [DataMember(Name = "pumpenkennlinie", EmitDefaultValue = true)]
        public List<KennlinienPunkt> Pumpenkennlinie { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each property goes on its own indented line; a null property appends nothing after
            // its label, and a list appends its type name via List<T>.ToString rather than its
            // items, so this output does not show curve points.
            StringBuilder sb = new StringBuilder();
            sb.Append("class FrischwasserStation {\n");
            sb.Append("  DatanormLink: ").Append(DatanormLink).Append("\n");
            sb.Append("  Anschlüsse: ").Append(Anschlüsse).Append("\n");
            sb.Append("  AnzahlGeraete: ").Append(AnzahlGeraete).Append("\n");
            sb.Append("  IntegriertePumpe: ").Append(IntegriertePumpe).Append("\n");
            sb.Append("  KennliniePrimaer: ").Append(KennliniePrimaer).Append("\n");
            sb.Append("  KennlinieSekundaer: ").Append(KennlinieSekundaer).Append("\n");
            sb.Append("  MinimaleAufstellflaechenBreite: ").Append(MinimaleAufstellflaechenBreite).Append("\n");
            sb.Append("  MinimaleAufstellflaechenTiefe: ").Append(MinimaleAufstellflaechenTiefe).Append("\n");
            sb.Append("  Nennweite: ").Append(Nennweite).Append("\n");
            sb.Append("  Plattenanzahl: ").Append(Plattenanzahl).Append("\n");
            sb.Append("  Pumpe: ").Append(Pumpe).Append("\n");
            sb.Append("  Pumpenkennlinie: ").Append(Pumpenkennlinie).Append("\n");
            sb.Append("  WaermetauscherAusführung: ").Append(WaermetauscherAusführung).Append("\n");
            sb.Append("  GeraeteTyp: ").Append(GeraeteTyp).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft reads the DataMember names, so keys are written like datanormLink;
            // members marked EmitDefaultValue = false are left out when at their default, e.g. an
            // AnzahlGeraete of 0 or a null GeraeteTyp, while nullable enums that are set are
            // written as their EnumMember strings through StringEnumConverter.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any object that is not a FrischwasserStation, and the
            // typed overload then returns false for it.
            return this.Equals(input as FrischwasserStation);
        }

        /// <summary>
        /// Returns true if FrischwasserStation instances are equal
        /// </summary>
        /// <param name="input">Instance of FrischwasserStation to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(FrischwasserStation input)
        {
            // A null argument is never equal; without this check the field clauses below would
            // throw when reading input.DatanormLink.
            if (input == null)
                return false;

            // Clauses run in order and stop at the first mismatch; for each reference field both
            // sides null counts as equal, while one null and one set counts as different. Lists
            // match when they are the same object or hold equal elements in the same order, so a
            // null list differs from an empty one and [a, b] differs from [b, a]. For the double
            // fields the Equals fallback makes two NaN values match even though == returns false
            // for them.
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
                    this.AnzahlGeraete == input.AnzahlGeraete ||
                    this.AnzahlGeraete.Equals(input.AnzahlGeraete)
                ) &&
                (
                    this.IntegriertePumpe == input.IntegriertePumpe ||
                    (this.IntegriertePumpe != null &&
                    this.IntegriertePumpe.Equals(input.IntegriertePumpe))
                ) &&
                (
                    this.KennliniePrimaer == input.KennliniePrimaer ||
                    this.KennliniePrimaer != null &&
                    input.KennliniePrimaer != null &&
                    this.KennliniePrimaer.SequenceEqual(input.KennliniePrimaer)
                ) &&
                (
                    this.KennlinieSekundaer == input.KennlinieSekundaer ||
                    this.KennlinieSekundaer != null &&
                    input.KennlinieSekundaer != null &&
                    this.KennlinieSekundaer.SequenceEqual(input.KennlinieSekundaer)
                ) &&
                (
                    this.MinimaleAufstellflaechenBreite == input.MinimaleAufstellflaechenBreite ||
                    this.MinimaleAufstellflaechenBreite.Equals(input.MinimaleAufstellflaechenBreite)
                ) &&
                (
                    this.MinimaleAufstellflaechenTiefe == input.MinimaleAufstellflaechenTiefe ||
                    this.MinimaleAufstellflaechenTiefe.Equals(input.MinimaleAufstellflaechenTiefe)
                ) &&
                (
                    this.Nennweite == input.Nennweite ||
                    this.Nennweite.Equals(input.Nennweite)
                ) &&
                (
                    this.Plattenanzahl == input.Plattenanzahl ||
                    this.Plattenanzahl.Equals(input.Plattenanzahl)
                ) &&
                (
                    this.Pumpe == input.Pumpe ||
                    (this.Pumpe != null &&
                    this.Pumpe.Equals(input.Pumpe))
                ) &&
                (
                    this.Pumpenkennlinie == input.Pumpenkennlinie ||
                    this.Pumpenkennlinie != null &&
                    input.Pumpenkennlinie != null &&
                    this.Pumpenkennlinie.SequenceEqual(input.Pumpenkennlinie)
                ) &&
                (
                    this.WaermetauscherAusführung == input.WaermetauscherAusführung ||
                    this.WaermetauscherAusführung.Equals(input.WaermetauscherAusführung)
                ) &&
                (
                    this.GeraeteTyp == input.GeraeteTyp ||
                    this.GeraeteTyp.Equals(input.GeraeteTyp)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash starts at 41 and folds in each field in declaration order as hash * 59 +
            // fieldHash; unchecked lets the product wrap instead of throwing when overflow
            // checking is turned on for the build.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                // Null reference fields are skipped rather than mixed in as 0, which still agrees
                // with Equals because two equal instances have the same fields null. Example: with
                // AnzahlGeraete = 2 and DatanormLink and Anschlüsse null, the hash goes from 41
                // straight to 41 * 59 + 2 = 2421 at AnzahlGeraete.
                if (this.DatanormLink != null)
                    hashCode = (hashCode * 59) + this.DatanormLink.GetHashCode();
                // Lists go through SequenceHashCode, so the hash depends on element order and
                // values just as SequenceEqual does.
                if (this.Anschlüsse != null)
                    hashCode = (hashCode * 59) + SequenceHashCode(this.Anschlüsse);
                hashCode = (hashCode * 59) + this.AnzahlGeraete.GetHashCode();
                if (this.IntegriertePumpe != null)
                    hashCode = (hashCode * 59) + this.IntegriertePumpe.GetHashCode();
                if (this.KennliniePrimaer != null)
                    hashCode = (hashCode * 59) + SequenceHashCode(this.KennliniePrimaer);
                if (this.KennlinieSekundaer != null)
                    hashCode = (hashCode * 59) + SequenceHashCode(this.KennlinieSekundaer);
                // Value-type fields are folded in unconditionally; a zero still advances the hash,
                // because the previous hash is multiplied by 59 first.
                hashCode = (hashCode * 59) + this.MinimaleAufstellflaechenBreite.GetHashCode();
                hashCode = (hashCode * 59) + this.MinimaleAufstellflaechenTiefe.GetHashCode();
                hashCode = (hashCode * 59) + this.Nennweite.GetHashCode();
                hashCode = (hashCode * 59) + this.Plattenanzahl.GetHashCode();
                if (this.Pumpe != null)
                    hashCode = (hashCode * 59) + this.Pumpe.GetHashCode();
                if (this.Pumpenkennlinie != null)
                    hashCode = (hashCode * 59) + SequenceHashCode(this.Pumpenkennlinie);
                // A nullable enum with no value hashes to 0, so an unset WaermetauscherAusführung
                // still takes a multiply step; a set one contributes its underlying number, e.g.
                // VollEdelstahl adds 2.
                hashCode = (hashCode * 59) + this.WaermetauscherAusführung.GetHashCode();
                hashCode = (hashCode * 59) + this.GeraeteTyp.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Hashes a list the same way the class hashes itself: start at 41, then for each element
        /// multiply by 59 and add the element hash, with 0 for a null element. An empty list gives
        /// 41, whereas the caller skips a null list entirely; element hashes 3 and 5 give (41 * 59
        /// + 3) * 59 + 5 = 2422 * 59 + 5 = 142903.
        /// </summary>
        private static int SequenceHashCode<T>(List<T> list)
        {
            unchecked
            {
                int hash = 41;
                // Element hashes come from each item's own GetHashCode, so agreement with
                // SequenceEqual depends on the element types keeping their Equals and GetHashCode
                // in step.
                foreach (T item in list)
                    hash = (hash * 59) + (item != null ? item.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No checks are made, so every instance passes validation whatever its counts, sizes
            // or lists hold.
            yield break;
        }
    }

}
