/*
 * Models a Schacht with one inlet height on top of BasisSchacht. The base receives the identity
 * fields, the Deckel and Ausgang heights, freiflächenbezeichnung and the three size values. Each
 * constructor passes those on and keeps only EingangsHöheÜberNormalNull here, as a read-only
 * nullable value. The other shaft types in this folder follow the same scheme with two inlet
 * heights, three inlet heights, or SW and RW inlet heights.
 */
using System;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Repeats SerializableAttribute, which BasisSchacht does not pass on. Unlike its sibling shaft
    /// types, it has no DisplayName.
    /// </summary>
    [Serializable]
    public sealed class Schacht : BasisSchacht
    {
        /// <summary>
        /// eingangsHöheÜberNormalNull sits between the Deckel and Ausgang heights in this list but
        /// is not forwarded; the base call jumps from deckelHöheÜberNormalNull to
        /// ausgangsHöheÜberNormalNull. All three are double?, so a positional mix-up compiles.
        /// </summary>
        public Schacht(ArticleNumber artikelnummer,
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
                             double? eingangsHöheÜberNormalNull,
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
            // This runs after the base constructor has finished, so code running inside the base
            // constructor still sees this height as null.
            EingangsHöheÜberNormalNull = eingangsHöheÜberNormalNull;
        }

        /// <summary>
        /// Takes the same values as above, with the identity read from a ComponentData record. The
        /// inlet height is again held back from the base call.
        /// </summary>
        public Schacht(ComponentData.ComponentData componentData,
                             double? deckelHöheÜberNormalNull,
                             double? eingangsHöheÜberNormalNull,
                             double? ausgangsHöheÜberNormalNull,
                             string freiflächenbezeichnung,
                             double durchmesserInZentimeter,
                             double höheInZentimeter,
                             double volumenInLtr) : base (componentData,
                                                          deckelHöheÜberNormalNull,
                                                          ausgangsHöheÜberNormalNull,
                                                          freiflächenbezeichnung,
                                                          durchmesserInZentimeter,
                                                          höheInZentimeter,
                                                          volumenInLtr)
        {
            EingangsHöheÜberNormalNull = eingangsHöheÜberNormalNull;
        }

        /// <summary>
        /// Null means no inlet height. A value prints with a sign and two decimals, so 2.5 shows as
        /// +2.50, while 0 shows as 0. Unlike the inlet heights of the other shaft types, there is
        /// no Fullformat.
        /// </summary>
        [ValueDescription("Eingangshöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0")]
        public double? EingangsHöheÜberNormalNull { get; }
    }
}
