/*
 * Records the design of a Regenrückhalteraum as an immutable component. It holds a flow in litres
 * per second, an integer year count, a factor, two areas in square metres, three volumes in cubic
 * metres and three optional heights in metres, next to the identity held by Allgemein.Component.
 * Both constructors initialise the base and then copy the eleven values into getter-only
 * properties. No volume is computed here, so the reserve and required volumes hold whatever the
 * caller passed. ValueDescription attributes give labels, units and formats; the heights use a
 * signed custom format.
 */
using System;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// The attribute is set directly, since SerializableAttribute is not inherited from
    /// Allgemein.Component.
    /// </summary>
    [Serializable]
    public sealed class Regenrückhalteraum : Allgemein.Component
    {
        /// <summary>
        /// Here the identity fields lead and the design values follow, the reverse of the
        /// Kondensatsammeltank and Pumpstation layouts. The base call then reorders the identity,
        /// starting with ausgelegterartikel, so adjacent string arguments have to be matched to the
        /// base list by name.
        /// </summary>
        public Regenrückhalteraum(ArticleNumber artikelnummer,
                                        string ausgelegterartikel,
                                        CadHandle bauteilhandle,
                                        string bauteilid,
                                        string bauteilklasse,
                                        string bauteilsymbol,
                                        ManufacturerId hersteller,
                                        string kurztext1,
                                        string kurztext2,
                                        int nennweite,
                                        string produktlink,
                                        string ortsKennzeichnungsSystem,
                                        double drosselabflussInLtrProS,
                                        int wiederkehrzeitInJahren,
                                        double zuschlagsfaktor,
                                        double befestigteEinzugsfläche,
                                        double abflusswirksameFläche,
                                        double benötigterRegenrückhalteraumInKubikMeter,
                                        double regenrückhalteraumInKubikMeter,
                                        double reserveVolumenInKubikMeter,
                                        double? deckelHöheÜberNormalNull,
                                        double? eingangsHöheÜberNormalNull,
                                        double? ausgangsHöheÜberNormalNull) : base(ausgelegterartikel,
                                                                                   artikelnummer,
                                                                                   bauteilhandle,
                                                                                   bauteilklasse,
                                                                                   bauteilsymbol,
                                                                                   hersteller,
                                                                                   kurztext1,
                                                                                   kurztext2,
                                                                                   bauteilid,
                                                                                   produktlink,
                                                                                   nennweite,
                                                                                   ortsKennzeichnungsSystem)
        {
            // Values are stored without range checks, so zero or negative areas, factors and
            // volumes pass through unchanged.
            DrosselabflussInLtrProS = drosselabflussInLtrProS;
            WiederkehrzeitInJahren = wiederkehrzeitInJahren;
            Zuschlagsfaktor = zuschlagsfaktor;
            BefestigteEinzugsfläche = befestigteEinzugsfläche;
            AbflusswirksameFläche = abflusswirksameFläche;
            BenötigterRegenrückhalteraumInKubikMeter = benötigterRegenrückhalteraumInKubikMeter;
            RegenrückhalteraumInKubikMeter = regenrückhalteraumInKubikMeter;
            ReserveVolumenInKubikMeter = reserveVolumenInKubikMeter;
            // The three heights are nullable. Null is stored as null and stays distinct from a
            // height of 0.0 m.
            DeckelHöheÜberNormalNull = deckelHöheÜberNormalNull;
            EingangsHöheÜberNormalNull = eingangsHöheÜberNormalNull;
            AusgangsHöheÜberNormalNull = ausgangsHöheÜberNormalNull;
        }

        /// <summary>
        /// Takes the identity from a ComponentData record and the design values in the same order
        /// as the other overload, so the two assignment blocks match line for line.
        /// </summary>
        public Regenrückhalteraum(ComponentData.ComponentData componentData,
                                        double drosselabflussInLtrProS,
                                        int wiederkehrzeitInJahren,
                                        double zuschlagsfaktor,
                                        double befestigteEinzugsfläche,
                                        double abflusswirksameFläche,
                                        double benötigterRegenrückhalteraumInKubikMeter,
                                        double regenrückhalteraumInKubikMeter,
                                        double reserveVolumenInKubikMeter,
                                        double? deckelHöheÜberNormalNull,
                                        double? eingangsHöheÜberNormalNull,
                                        double? ausgangsHöheÜberNormalNull) : base(componentData)
        {
            DrosselabflussInLtrProS = drosselabflussInLtrProS;
            WiederkehrzeitInJahren = wiederkehrzeitInJahren;
            Zuschlagsfaktor = zuschlagsfaktor;
            BefestigteEinzugsfläche = befestigteEinzugsfläche;
            AbflusswirksameFläche = abflusswirksameFläche;
            BenötigterRegenrückhalteraumInKubikMeter = benötigterRegenrückhalteraumInKubikMeter;
            RegenrückhalteraumInKubikMeter = regenrückhalteraumInKubikMeter;
            ReserveVolumenInKubikMeter = reserveVolumenInKubikMeter;
            DeckelHöheÜberNormalNull = deckelHöheÜberNormalNull;
            EingangsHöheÜberNormalNull = eingangsHöheÜberNormalNull;
            AusgangsHöheÜberNormalNull = ausgangsHöheÜberNormalNull;
        }

        [ValueDescription("Drosselabfluss", Unit = "l/s", ValueFormat = "F2")]
        public double DrosselabflussInLtrProS { get; }

        /// <summary>
        /// Unlike the other values, the year count has no Unit or ValueFormat; it is an int with
        /// only its label.
        /// </summary>
        [ValueDescription("Wiederkehrzeit")]
        public int WiederkehrzeitInJahren { get; }

        /// <summary>
        /// The factor has no unit, and F2 shows it with two decimals, so 1.149 appears as 1.15.
        /// </summary>
        [ValueDescription("Zuschlagsfaktor", ValueFormat = "F2")]
        public double Zuschlagsfaktor { get; }

        [ValueDescription("Befestigte Fläche", Unit = "m²", ValueFormat = "F0")]
        public double BefestigteEinzugsfläche { get; }

        [ValueDescription("Abflusswirksame Fläche", Unit = "m²", ValueFormat = "F0")]
        public double AbflusswirksameFläche { get; }


        /// <summary>
        /// The three volumes are independent inputs: ReserveVolumenInKubikMeter is not derived here
        /// from the other two. F1 shows one decimal, so 7.26 m³ appears as 7.3.
        /// </summary>
        [ValueDescription("Benötigter Regenrückhalteraum", Unit = "m³", ValueFormat = "F1")]
        public double BenötigterRegenrückhalteraumInKubikMeter { get; }

        [ValueDescription("Regenrückhalteraum", Unit = "m³", ValueFormat = "F1")]
        public double RegenrückhalteraumInKubikMeter { get; }

        [ValueDescription("Regenrückhalteraumreserve", Unit = "m³", ValueFormat = "F1")]
        public double ReserveVolumenInKubikMeter { get; }

        /// <summary>
        /// The custom format has separate sections for positive, negative and zero values: 1.5
        /// shows as +1.50, -0.25 as -0.25 and 0 as 0. The Fullformat holds a template with a D=
        /// prefix, a {0} slot and a {unit} token. EingangsHöheÜberNormalNull below has no
        /// Fullformat.
        /// </summary>
        [ValueDescription("Deckelhöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "D={0}{unit}")]
        public double? DeckelHöheÜberNormalNull { get; }

        [ValueDescription("Eingangshöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0")]
        public double? EingangsHöheÜberNormalNull { get; }

        /// <summary>
        /// Uses the same signed format as the Deckel height, with an R= prefix in its Fullformat
        /// template.
        /// </summary>
        [ValueDescription("Ausgangshöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "R={0}{unit}")]
        public double? AusgangsHöheÜberNormalNull { get; }
    }
}
