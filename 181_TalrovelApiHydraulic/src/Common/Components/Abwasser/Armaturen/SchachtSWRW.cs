/*
 * A shaft type with separate SW and RW inlet heights, built on BasisSchacht. The base takes the
 * identity, the Deckel and Ausgang heights, freiflächenbezeichnung and the size values. Both
 * constructors pass those on and keep the two inlet heights here as read-only nullable properties.
 * The type name Schachtswrw differs in case from the DisplayName Schacht (SW/RW), and code that
 * looks the type up by reflection has to use Schachtswrw.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// DisplayName gives the readable name Schacht (SW/RW). Serializable is stated here because it
    /// does not pass down from BasisSchacht.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DisplayName("Schacht (SW/RW)")]
    public sealed class Schachtswrw : BasisSchacht
    {
        /// <summary>
        /// The SW height comes before RW in this list. Both are double?, like the Deckel and
        /// Ausgang heights around them, so positional arguments have to follow this order exactly.
        /// </summary>
        public Schachtswrw(ArticleNumber artikelnummer,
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
                             double? eingangsHöheSwÜberNormalNull,
                             double? eingangsHöheRwÜberNormalNull,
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
            // These are set after the base constructor. Nothing relates the SW and RW heights to
            // each other or to the outlet.
            EingangsHöheSwÜberNormalNull = eingangsHöheSwÜberNormalNull;
            EingangsHöheRwÜberNormalNull = eingangsHöheRwÜberNormalNull;
        }

        /// <summary>
        /// The ComponentData overload uses the same height order, so the two constructor bodies
        /// match.
        /// </summary>
        public Schachtswrw(ComponentData.ComponentData componentData,
                             double? deckelHöheÜberNormalNull,
                             double? eingangsHöheSwÜberNormalNull,
                             double? eingangsHöheRwÜberNormalNull,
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
            EingangsHöheSwÜberNormalNull = eingangsHöheSwÜberNormalNull;
            EingangsHöheRwÜberNormalNull = eingangsHöheRwÜberNormalNull;
        }

        /// <summary>
        /// Signed two-decimal format: 1.5 shows as +1.50 and 0 as 0. The Fullformat prefix SW=
        /// marks this inlet.
        /// </summary>
        [ValueDescription("Eingangshöhe SW", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "SW={0}{unit}")]
        public double? EingangsHöheSwÜberNormalNull { get; }

        /// <summary>
        /// Uses the same format with the prefix RW=. The two prefixes are the only thing that tells
        /// these otherwise identical values apart in the templates.
        /// </summary>
        [ValueDescription("Eingangshöhe RW", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "RW={0}{unit}")]
        public double? EingangsHöheRwÜberNormalNull { get; }
    }
}
