/*
 * Models a relief point that extends Regenspendenwechsel, passing it the inlet and outlet rain
 * event, rain intensity and flow. On top of that it adds lid, inlet and outlet heights above sea
 * level, an open-area label, diameter, height and volume. C# allows only one base class, and here
 * that is Regenspendenwechsel, so the shaft values that BasisSchacht also declares are declared
 * again in this class. Each constructor passes the rain values to the base and then sets the seven
 * shaft values, which are get-only afterwards. The class is not sealed, so other classes can
 * derive from it.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Material "Entspannungspunkt" (seit Version 15.2.4.x (2018))
    /// Abschreibungsgruppe "7.12.2.6"
    /// xsd Abschnitt 1.7.2.6
    /// </summary>
    [Serializable]
    public class Entspannungspunkt : Regenspendenwechsel
    {
        /// <summary>
        /// The shared fields go to Regenspendenwechsel in the order they arrive, with artikelnummer
        /// first, followed by the six rain values. The shaft values come after them.
        /// </summary>
        public Entspannungspunkt(
            ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, String bauteilid,
            String bauteilklasse,String bauteilsymbol, ManufacturerId hersteller, String kurztext1, String kurztext2, 
            Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem, String regenereignisEingang,
            Double regenspendeEingang, Double volumenstromEingangInLtrProS, String regenereignisAusgang, Double regenspendeAusgang, 
            Double volumenstromAusgangInLtrProS, Double? deckelHöheÜberNormalNull, Double? eingangsHöheÜberNormalNull, Double? ausgangsHöheÜberNormalNull, 
            String freiflächenbezeichnung, Double durchmesserInZentimeter, Double höheInZentimeter,
            Double volumenInLtr)
            : base(
                  artikelnummer, ausgelegterartikel, bauteilhandle, bauteilid, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2,
                  nennweite, produktlink, ortsKennzeichnungsSystem, regenereignisEingang, regenspendeEingang, volumenstromEingangInLtrProS, regenereignisAusgang, 
                  regenspendeAusgang, volumenstromAusgangInLtrProS)
        {
            // Assigning VolumenInLtr before the other shaft values has no effect on the result,
            // because the seven assignments are independent.
            VolumenInLtr = volumenInLtr;

            DeckelHöheÜberNormalNull = deckelHöheÜberNormalNull;
            EingangsHöheÜberNormalNull = eingangsHöheÜberNormalNull;
            AusgangsHöheÜberNormalNull = ausgangsHöheÜberNormalNull;
            Freiflächenbezeichnung = freiflächenbezeichnung;
            DurchmesserInZentimeter = durchmesserInZentimeter;
            HöheInZentimeter = höheInZentimeter;
        }

        /// <summary>
        /// Takes the rain values in the same order as the first constructor and forwards them with
        /// the ComponentData object. The shaft parameters also keep the first constructor's order.
        /// </summary>
        public Entspannungspunkt(
                ComponentData.ComponentData componentData, 
                String regenereignisEingang, 
                Double regenspendeEingang, 
                Double volumenstromEingangInLtrProS, 
                String regenereignisAusgang, 
                Double regenspendeAusgang, 
                Double volumenstromAusgangInLtrProS, 
                Double? deckelHöheÜberNormalNull, 
                Double? eingangsHöheÜberNormalNull, 
                Double? ausgangsHöheÜberNormalNull, 
                String freiflächenbezeichnung, 
                Double durchmesserInZentimeter, 
                Double höheInZentimeter,
                Double volumenInLtr
            ) : base(
                componentData, regenereignisEingang, regenspendeEingang, volumenstromEingangInLtrProS, regenereignisAusgang, 
                            regenspendeAusgang, volumenstromAusgangInLtrProS)
        {
            DeckelHöheÜberNormalNull = deckelHöheÜberNormalNull;
            EingangsHöheÜberNormalNull = eingangsHöheÜberNormalNull;
            AusgangsHöheÜberNormalNull = ausgangsHöheÜberNormalNull;
            Freiflächenbezeichnung = freiflächenbezeichnung;
            DurchmesserInZentimeter = durchmesserInZentimeter;
            HöheInZentimeter = höheInZentimeter;
            VolumenInLtr = volumenInLtr;
        }

        [ValueDescription("Deckelhöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "D={0}{unit}")]
        public Double? DeckelHöheÜberNormalNull { get; }
        /// <summary>
        /// Unlike the lid and outlet heights, the inlet height has no Fullformat template. It uses
        /// only the signed three-section format, for example +1.20 or -0.40.
        /// </summary>
        [ValueDescription("Eingangshöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0")]
        public Double? EingangsHöheÜberNormalNull { get; }
        [ValueDescription("Ausgangshöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "R={0}{unit}")]
        public Double? AusgangsHöheÜberNormalNull { get; }
        [ValueDescription("Freiflächenbezeichnung")]
        public String Freiflächenbezeichnung { get; }
        [ValueDescription("Durchmesser", Unit = "cm", ValueFormat = "F0")]
        public Double DurchmesserInZentimeter { get; }
        [ValueDescription("Höhe", Unit = "cm", ValueFormat = "F0")]
        public Double HöheInZentimeter { get; }
        [ValueDescription("Volumen", Unit = "l", ValueFormat = "F0")]
        public Double VolumenInLtr { get; }
    }
}
