/*
 * Defines an abstract, serializable record of one pipe section whose values are all passed to the
 * constructor once and exposed through read-only properties, so an instance does not change after
 * it is built. Each property carries a ValueDescription that gives a display label, and for
 * numbers a unit and a numeric format, for code that lists the values. Identity rests on Id alone:
 * Equals, GetHashCode and the == and != operators all compare or hash only the Id, while ToString
 * joins the section number with it.
 */
using System;
using System.Diagnostics;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Common
{
    /// <summary>
    /// Represents a single hydraulic section in a building. A section defines the ends and shape of its corresponding
    /// UnitPipe(s) and holds all the specifications (e. g. specific volume) of associated graphical CAD elements.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Section {Id}")]
    public abstract class Section
    {
        /// <summary>
        /// Only cadHandles and id are checked for null. Every other argument, including the strings
        /// and medium, is stored exactly as passed.
        /// </summary>
        protected Section(
            SectionId id,
            [NotNull] CadHandle[] cadHandles,
            int teilstreckennummer,
            [NotNull] string teilstreckentyp,
            [NotNull] Medium medium,
            [NotNull] string dimensionierungsgrundlage,
            int winkel45,
            int winkel90,
            int nennweite,
            double teilstreckeninhalt,
            [NotNull] string dämmung,
            [NotNull] string dämmungsprodukt,
            double lambdadämmung,
            double lambdarohr,
            double gesamtlänge,
            double rohrlänge,
            double außendurchmesserdämmung,
            [NotNull] string bauabschnitt,
            double dämmschichtdicke,
            [NotNull] string aussendurchmessermalwandstärke,
            double aussendurchmesser,
            [NotNull] string rohrfolge,
            double innendurchmesser)
        {
            // cadHandles is checked before id, so when both are null the exception names
            // cadHandles.
            if (cadHandles == null)
                throw new ArgumentNullException(nameof(cadHandles));

            if (id == null)
                throw new ArgumentNullException(nameof(id));

            // The array reference itself is kept rather than a copy, so a caller that later
            // changes its elements also changes what CadHandles returns.
            CadHandles = cadHandles;
            Id = id;
            Teilstreckennummer = teilstreckennummer;
            Teilstreckentyp = teilstreckentyp;
            Medium = medium;
            Dimensionierungsgrundlage = dimensionierungsgrundlage;
            Winkel45 = winkel45;
            Winkel90 = winkel90;
            // Nennweite is an integer size, which the description shows as "DN" followed by the
            // number.
            Nennweite = nennweite;
            // The water volume of the section is labelled in litres and formatted with F2, the
            // standard fixed-point format with two decimals, so 3.456 would read 3.46.
            TeilstreckenInhalt = teilstreckeninhalt;
            Dämmung = dämmung;
            DämmungsProdukt = dämmungsprodukt;
            LambdaDämmung = lambdadämmung;
            LambdaRohr = lambdarohr;
            // Gesamtlänge and Rohrlänge are two separate lengths in metres, and the constructor
            // does not check how they relate.
            Gesamtlänge = gesamtlänge;
            Rohrlänge = rohrlänge;
            // AußendurchmesserDämmung and DämmschichtDicke are stored independently in millimetres
            // and are not derived from the bare pipe diameters.
            AußendurchmesserDämmung = außendurchmesserdämmung;
            Bauabschnitt = bauabschnitt;
            DämmschichtDicke = dämmschichtdicke;
            // This value is kept as a ready-made string rather than computed from
            // Aussendurchmesser and a wall thickness.
            AussendurchmesserMalWandstärke = aussendurchmessermalwandstärke;
            Aussendurchmesser = aussendurchmesser;
            Rohrfolge = rohrfolge;
            // Inner and outer diameters are both in millimetres, and nothing here checks that the
            // inner one is smaller.
            Innendurchmesser = innendurchmesser;
        }

        /// <summary>
        /// A unique identifier for this section (e. g. equal to the associated text label).
        /// </summary>
        [NotNull]
        public SectionId Id { [DebuggerStepThrough] get; }

        /// <summary>
        /// The CAD handles associated with this section
        /// </summary>
        [NotNull]
        public CadHandle[] CadHandles { [DebuggerStepThrough] get; }

        /// <summary>
        /// Teilstreckennummer
        /// </summary>
        [ValueDescription("Teilstreckennummer", Fullformat = "TS-Nr:{0}")]
        public int Teilstreckennummer { get; }

        /// <summary>
        /// Teilstreckentyp
        /// </summary>
        [ValueDescription("Teilstreckentyp")]
        public string Teilstreckentyp { get; }

        /// <summary>
        /// Medium
        /// </summary>
        [ValueDescription("Medium")]
        public Medium Medium { get; }

        /// <summary>
        /// Dimensionierungsgrundlage
        /// </summary>
        [ValueDescription("Dimensionierungsgrundlage")]
        public string Dimensionierungsgrundlage { get; }

        /// <summary>
        /// Umlenkung 45°
        /// </summary>
        [ValueDescription("Umlenkung 45°")]
        public int Winkel45 { get; }

        /// <summary>
        /// Umlenkung 90°
        /// </summary>
        [ValueDescription("Umlenkung 90°")]
        public int Winkel90 { get; }

        /// <summary>
        /// Nennweite
        /// </summary>
        [ValueDescription("Nennweite", Fullformat = "DN{0}")]
        public int Nennweite { get; }

        /// <summary>
        /// Wasserinhalt
        /// </summary>
        [ValueDescription("Wasserinhalt", Unit = "l", ValueFormat = "F2")]
        public double TeilstreckenInhalt { get; }

        /// <summary>
        /// Dämmung
        /// </summary>
        [ValueDescription("Dämmung")]
        public string Dämmung { get; }

        /// <summary>
        /// Dämmungs-Produkt
        /// </summary>
        [ValueDescription("Dämmungs-Produkt")]
        public string DämmungsProdukt { get; }

        /// <summary>
        /// Lambda Dämmung
        /// </summary>
        [ValueDescription("Lambda Dämmung", Unit = "W/(m*K)", ValueFormat = "F3")]
        public double LambdaDämmung { get; }

        /// <summary>
        /// Lambda Rohr
        /// </summary>
        [ValueDescription("Lambda Rohr", Unit = "W/(m*K)", ValueFormat = "F3")]
        public double LambdaRohr { get; }

        /// <summary>
        /// Länge der Teilstrecke
        /// </summary>
        [ValueDescription("Länge der Teilstrecke", Unit = "m", ValueFormat = "F2")]
        public double Gesamtlänge { get; }
        /// <summary>
        /// Rohrlänge der Teilstrecke
        /// </summary>
        [ValueDescription("Rohrlänge der Teilstrecke", Unit = "m", ValueFormat = "F2")]
        public double Rohrlänge { get; }

        /// <summary>
        /// Außendurchmesser inkl. Dämmung
        /// </summary>
        [ValueDescription("Außendurchmesser inkl. Dämmung", Unit = "mm", ValueFormat = "F1")]
        public double AußendurchmesserDämmung { get; }

        /// <summary>
        /// Bauabschnitt
        /// </summary>
        [ValueDescription("Bauabschnitt")]
        public string Bauabschnitt { get; }

        /// <summary>
        /// Dämmschichtdicke Sd
        /// </summary>
        [ValueDescription("Dämmschichtdicke Sd", Unit = "mm", ValueFormat = "F0")]
        public double DämmschichtDicke { get; }

        /// <summary>
        /// Rohr-Außendurchmesser * Wandstärke
        /// </summary>
        [ValueDescription("Rohr-Außendurchmesser * Wandstärke Da*s", Fullformat = "da*s: {0}{unit}")]
        public string AussendurchmesserMalWandstärke { get; }

        /// <summary>
        /// Rohr-Außendurchmesser
        /// </summary>
        [ValueDescription("Rohr-Außendurchmesser Da", Unit = "mm", ValueFormat = "F1", Fullformat = "da: {0}{unit}")]
        public double Aussendurchmesser { get; }

        /// <summary>
        /// Rohrfolge
        /// </summary>
        [ValueDescription("Rohrfolge")]
        public string Rohrfolge { get; }

        /// <summary>
        /// Rohr-Innendurchmesser
        /// </summary>
        [ValueDescription("Rohr-Innendurchmesser Di", Unit = "mm", ValueFormat = "F1", Fullformat = "di: {0}{unit}")]
        public double Innendurchmesser { get; }

        #region Equality members
        /// <summary>
        /// Checks for inequality of two sections.
        /// </summary>
        /// <param name="left">The first section to compare.</param>
        /// <param name="right">The second section to compare.</param>
        /// <returns>True when the two sections are unequal, else false.</returns>
        public static bool operator !=(Section left, Section right)
        {
            // Negates the static object.Equals, so null operands are handled the same way as in
            // ==.
            return !Equals(left, right);
        }

        /// <summary>
        /// Checks for equality of two sections.
        /// </summary>
        /// <param name="left">The first section to compare.</param>
        /// <param name="right">The second section to compare.</param>
        /// <returns>True when the two sections are equal, else false.</returns>
        public static bool operator ==(Section left, Section right)
        {
            // Static object.Equals returns true for two nulls and false when only one side is
            // null. Otherwise it calls the overridden Equals(Object), which then reaches
            // Equals(Section).
            return Equals(left, right);
        }

        /// <summary>
        /// Two sections are equal when their Ids are equal, whatever their pipe data.
        /// </summary>
        public bool Equals(Section other)
        {
            // This null test goes through the overloaded ==, which reaches object.Equals(other,
            // null). That call returns before any virtual Equals runs, so there is no recursion.
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two sections that share an Id but differ in length or diameter still compare equal
            // here.
            return Id.Equals(other.Id);
        }

        public override bool Equals(Object obj)
        {
            // obj is typed as Object, so the compiler uses reference comparison here rather than
            // the overloaded Section operator.
            if (this == obj)
            {
                return true;
            }

            // The as cast gives null for any object that is not a Section, so the result becomes
            // false.
            Section other = obj as Section;

            // The != against null goes through the overloaded operator, which returns without
            // recursion for a non-null section.
            return other != null && this.Equals(other);
        }

        /// <summary>
        /// Hashes only the Id, which keeps equal sections in the same hash bucket. If the equality
        /// rule ever covers more than Id, this must change with it.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override String ToString()
        {
            // For section number 12 this gives "Section 12 ('…')", with Id's own string form
            // placed inside the quotes.
            return $"Section {Teilstreckennummer} ('{Id}')";
        }
        #endregion
    }
}
