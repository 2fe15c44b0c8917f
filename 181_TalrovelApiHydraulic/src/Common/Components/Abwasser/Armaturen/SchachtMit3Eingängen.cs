/*
 * Follows the same scheme as the two-inlet shaft, extended to three inlet heights. BasisSchacht
 * receives the identity, the Deckel and Ausgang heights, freiflächenbezeichnung and the size
 * values, while the inlet heights stay on this type. Each constructor calls the base first and
 * then assigns the three heights to getter-only properties. The heights are nullable, so any inlet
 * may be left without a value. Each carries a Fullformat template tagged with its inlet number.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// The class-level DisplayName supplies the readable name Schacht mit 3 Eingängen. Serializable
    /// is repeated because the attribute does not flow down from BasisSchacht.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DisplayName("Schacht mit 3 Eingängen")]
    public sealed class SchachtMit3Eingängen : BasisSchacht
    {
        /// <summary>
        /// Five double? heights follow in a row: Deckel, Eingang 1 to 3, and Ausgang. Only the
        /// first and last go to the base, and a reordered positional call still compiles.
        /// </summary>
        public SchachtMit3Eingängen(ArticleNumber artikelnummer,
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
                                    double? deckelHöheÜberNormalNull,
                                    double? eingangsHöhe1ÜberNormalNull,
                                    double? eingangsHöhe2ÜberNormalNull,
                                    double? eingangsHöhe3ÜberNormalNull,
                                    double? ausgangsHöheÜberNormalNull,
                                    string freiflächenbezeichnung,
                                    double durchmesserInZentimeter,
                                    double höheInZentimeter,
                                    double volumenInLtr) : base(ausgelegterartikel,
                                                                artikelnummer,
                                                                bauteilhandle,
                                                                bauteilid,
                                                                bauteilklasse,
                                                                bauteilsymbol,
                                                                hersteller,
                                                                kurztext1,
                                                                kurztext2,
                                                                nennweite,
                                                                produktlink,
                                                                ortsKennzeichnungsSystem,
                                                                deckelHöheÜberNormalNull,
                                                                ausgangsHöheÜberNormalNull,
                                                                freiflächenbezeichnung,
                                                                durchmesserInZentimeter,
                                                                höheInZentimeter,
                                                                volumenInLtr)
        {
            // These are assigned after the base constructor, in inlet order. Nothing relates the
            // inlet heights to the Deckel or Ausgang height, so an inlet below the outlet is
            // stored as given.
            EingangsHöhe1ÜberNormalNull = eingangsHöhe1ÜberNormalNull;
            EingangsHöhe2ÜberNormalNull = eingangsHöhe2ÜberNormalNull;
            EingangsHöhe3ÜberNormalNull = eingangsHöhe3ÜberNormalNull;
        }

        /// <summary>
        /// This ComponentData overload uses the same height order as above, so a caller can switch
        /// overloads by replacing only the identity arguments.
        /// </summary>
        public SchachtMit3Eingängen(ComponentData.ComponentData componentData,
                                    double? deckelHöheÜberNormalNull,
                                    double? eingangsHöhe1ÜberNormalNull,
                                    double? eingangsHöhe2ÜberNormalNull,
                                    double? eingangsHöhe3ÜberNormalNull,
                                    double? ausgangsHöheÜberNormalNull,
                                    string freiflächenbezeichnung,
                                    double durchmesserInZentimeter,
                                    double höheInZentimeter,
                                    double volumenInLtr) : base(componentData,
                                                                deckelHöheÜberNormalNull,
                                                                ausgangsHöheÜberNormalNull,
                                                                freiflächenbezeichnung,
                                                                durchmesserInZentimeter,
                                                                höheInZentimeter,
                                                                volumenInLtr)
        {
            EingangsHöhe1ÜberNormalNull = eingangsHöhe1ÜberNormalNull;
            EingangsHöhe2ÜberNormalNull = eingangsHöhe2ÜberNormalNull;
            EingangsHöhe3ÜberNormalNull = eingangsHöhe3ÜberNormalNull;
        }

        /// <summary>
        /// Signed two-decimal format: 0.75 shows as +0.75, -1.2 as -1.20 and 0 as 0. The template
        /// prefix Eingang 1= names the inlet.
        /// </summary>
        [ValueDescription("Eingangshöhe 1", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "Eingang 1={0}{unit}")]
        public double? EingangsHöhe1ÜberNormalNull { get; }

        /// <summary>
        /// Differs from inlet 1 only in the number used in the label and the template.
        /// </summary>
        [ValueDescription("Eingangshöhe 2", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "Eingang 2={0}{unit}")]
        public double? EingangsHöhe2ÜberNormalNull { get; }

        /// <summary>
        /// The third inlet follows the same pattern. A null here leaves the height absent rather
        /// than 0.0 m.
        /// </summary>
        [ValueDescription("Eingangshöhe 3", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "Eingang 3={0}{unit}")]
        public double? EingangsHöhe3ÜberNormalNull { get; }
    }
}
