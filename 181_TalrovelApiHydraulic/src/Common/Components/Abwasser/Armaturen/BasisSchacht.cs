 /*
  * Abstract base for shaft components that adds six shaft values to the shared component data: lid
  * and outlet height above sea level, an open-area label, diameter, height and volume. Its
  * constructors are protected, so only derived classes create it, either from separate shared
  * fields forwarded to Component or from a ComponentData object. All six values are get-only and
  * set once in the constructor. ValueDescription attributes give each one its label, unit and
  * display format.
  */
 using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Bausteintype "Basisschacht" gemäß Technischem Aufbau
    /// Abschreibungsgruppe "7.12.2.1"
    /// </summary>
    [Serializable]
    public abstract class BasisSchacht : Component
    {
        /// <summary>
        /// Both heights above sea level are nullable and accept null for a missing level. Diameter,
        /// height and volume are plain doubles stored as given; the volume is not computed from
        /// diameter and height.
        /// </summary>
        protected BasisSchacht(String ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle,
            String bauteilid, String bauteilklasse, String bauteilsymbol, ManufacturerId hersteller, String kurztext1, String kurztext2, 
            Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem, Double? deckelHöheÜberNormalNull, 
            Double? ausgangsHöheÜberNormalNull, String freiflächenbezeichnung, Double durchmesserInZentimeter, Double höheInZentimeter, 
            Double volumenInLtr)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            DeckelHöheÜberNormalNull = deckelHöheÜberNormalNull;
            AusgangsHöheÜberNormalNull = ausgangsHöheÜberNormalNull;
            Freiflächenbezeichnung = freiflächenbezeichnung;
            DurchmesserInZentimeter = durchmesserInZentimeter;
            HöheInZentimeter = höheInZentimeter;
            VolumenInLtr = volumenInLtr;
        }

        protected BasisSchacht(ComponentData.ComponentData componentData, 
            Double? deckelHöheÜberNormalNull, Double? ausgangsHöheÜberNormalNull, String freiflächenbezeichnung, Double durchmesserInZentimeter, Double höheInZentimeter, Double volumenInLtr) : base(componentData)
        {
            DeckelHöheÜberNormalNull = deckelHöheÜberNormalNull;
            AusgangsHöheÜberNormalNull = ausgangsHöheÜberNormalNull;
            Freiflächenbezeichnung = freiflächenbezeichnung;
            DurchmesserInZentimeter = durchmesserInZentimeter;
            HöheInZentimeter = höheInZentimeter;
            VolumenInLtr = volumenInLtr;
        }

        /// <summary>
        /// The three-section format prints signed values: 12.5 gives +12.50, -0.75 gives -0.75, and
        /// exactly 0 gives 0 without sign or decimals.
        /// </summary>
        [ValueDescription("Deckelhöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "D={0}{unit}")]
        public Double? DeckelHöheÜberNormalNull { get; }
        [ValueDescription("Ausgangshöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "R={0}{unit}")]
        public Double? AusgangsHöheÜberNormalNull { get; }
        [ValueDescription("Freiflächenbezeichnung")]
        public String Freiflächenbezeichnung { get; }
        /// <summary>
        /// Diameter and height are in centimetres and the volume is in litres, each shown without
        /// decimals.
        /// </summary>
        [ValueDescription("Durchmesser", Unit = "cm", ValueFormat = "F0")]
        public Double DurchmesserInZentimeter { get; }
        [ValueDescription("Höhe", Unit = "cm", ValueFormat = "F0")]
        public Double HöheInZentimeter { get; }
        [ValueDescription("Volumen", Unit = "l", ValueFormat = "F0")]
        public Double VolumenInLtr { get; }
    }
}
