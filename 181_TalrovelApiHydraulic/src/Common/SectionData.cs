/*
 * Builds a serializable component record for a pipe section by passing the component-level data,
 * such as article, manufacturer and Nennweite, from a ComponentData object to the Component base.
 * It stores the section values itself in read-only properties. Each property has a
 * ValueDescription with a label and, for numbers, a unit and format, and derived types supply the
 * Gewerk value.
 */
using System;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common
{
    /// <summary>
    /// Unlike Section, this type keeps Medium as a plain string, adds Layer and Gewerk, and takes
    /// its Nennweite from the component data instead of its own parameter.
    /// </summary>
    [Serializable]
    public abstract class SectionData : Component
    {
        /// <summary>
        /// componentData is dereferenced while the base arguments are built, so a null value throws
        /// a NullReferenceException before this body runs. No other argument is checked, and null
        /// strings are stored as given.
        /// </summary>
        protected SectionData(ComponentData.ComponentData componentData,
            string teilstreckenid, 
            int teilstreckennummer,
            string teilstreckentyp, 
            string medium,
            string dimensionierungsgrundlage, 
            int winkel45, 
            int winkel90, 
            double teilstreckeninhalt, 
            string dämmung,
            string dämmungsprodukt,
            double lambdadämmung, 
            double lambdarohr, 
            double gesamtlänge, 
            double außendurchmesserdämmung, 
            string bauabschnitt,
            double dämmschichtdicke,
            string aussendurchmessermalwandstärke,
            double aussendurchmesser,
            string rohrfolge,
            double innendurchmesser,
            string layer
        ) : base(componentData.AusgelegterArtikel, componentData.Artikelnummer, componentData.BauteilHandle, componentData.Bauteilklasse, 
                componentData.BauteilSymbol, componentData.Hersteller,
                componentData.Kurztext1, componentData.Kurztext2, componentData.BauteilId,
                componentData.ProduktLink, componentData.Nennweite, null
                )
        {
            // The assignments only copy arguments. No value is derived or converted, so units must
            // already match those named in the descriptions.
            TeilstreckenId = teilstreckenid;
            Teilstreckennummer = teilstreckennummer;
            Teilstreckentyp = teilstreckentyp;
            // Medium is kept as text, so any name is accepted without mapping to a Medium type.
            Medium = medium;
            Dimensionierungsgrundlage = dimensionierungsgrundlage;
            Winkel45 = winkel45;
            Winkel90 = winkel90;
            TeilstreckenInhalt = teilstreckeninhalt;
            Dämmung = dämmung;
            DämmungsProdukt = dämmungsprodukt;
            LambdaDämmung = lambdadämmung;
            LambdaRohr = lambdarohr;
            Gesamtlänge = gesamtlänge;
            AußendurchmesserDämmung = außendurchmesserdämmung;
            Bauabschnitt = bauabschnitt;
            DämmschichtDicke = dämmschichtdicke;
            AussendurchmesserMalWandstärke = aussendurchmessermalwandstärke;
            Aussendurchmesser = aussendurchmesser;
            Rohrfolge = rohrfolge;
            Innendurchmesser = innendurchmesser;
            // Layer is set last but does not depend on any earlier assignment, so the order of
            // these assignments does not matter.
            Layer = layer;
        }

        /// <summary>
        /// The identifier carries Visibility set to ValueVisibility.Private in its description,
        /// unlike the other properties.
        /// </summary>
        [ValueDescription("TeilstreckenId", Visibility = ValueVisibility.Private)]
        public string TeilstreckenId { get; }

        /// <summary>
        /// Each derived type supplies this value. It takes no part in construction.
        /// </summary>
        [ValueDescription("Gewerk")]
        public abstract string Gewerk { get; }

        [ValueDescription("Teilstreckennummer", Fullformat = "TS-Nr:{0}")]
        public int Teilstreckennummer { get; }

        [ValueDescription("Teilstreckentyp")]
        public string Teilstreckentyp { get; }

        [ValueDescription("Medium")]
        public string Medium { get; }

        [ValueDescription("Layer")]
        public string Layer { get; }

        [ValueDescription("Dimensionierungsgrundlage")]
        public string Dimensionierungsgrundlage { get; }

        [ValueDescription("Umlenkung 45°")]
        public int Winkel45 { get; }

        [ValueDescription("Umlenkung 90°")]
        public int Winkel90 { get; }

        /// <summary>
        /// Unlike Section, these labels repeat the unit in brackets in the label text and also set
        /// Unit, for example "Wasserinhalt (l)" together with Unit "l".
        /// </summary>
        [ValueDescription("Wasserinhalt (l)", Unit = "l", ValueFormat = "F2")]
        public double TeilstreckenInhalt { get; }

        [ValueDescription("Dämmung")]
        public string Dämmung { get; }

        [ValueDescription("Dämmungs-Produkt")]
        public string DämmungsProdukt { get; }

        [ValueDescription("Lambda Dämmung (W/(m*K))", Unit = "W/(m*K)", ValueFormat = "F3")]
        public double LambdaDämmung { get; }

        [ValueDescription("Lambda Rohr (W/(m*K))", Unit = "W/(m*K)", ValueFormat = "F3")]
        public double LambdaRohr { get; }

        /// <summary>
        /// Gesamtlänge is the only length this type carries, in metres with two decimals.
        /// </summary>
        [ValueDescription("Länge (m)", Unit = "m", ValueFormat = "F2")]
        public double Gesamtlänge { get; }

        [ValueDescription("Außendurchmesser inkl. Dämmung (mm)", Unit = "mm", ValueFormat = "F1")]
        public double AußendurchmesserDämmung { get; }

        [ValueDescription("Bauabschnitt")]
        public string Bauabschnitt { get; }

        [ValueDescription("Dämmschichtdicke Sd (mm)", Unit = "mm", ValueFormat = "F0")]
        public double DämmschichtDicke { get; }

        /// <summary>
        /// This stays a string, so its Fullformat fills the text in as it is, without a numeric
        /// format.
        /// </summary>
        [ValueDescription("Rohr-Außendurchmesser * Wandstärke Da*s", Fullformat = "da*s: {0}{unit}")]
        public string AussendurchmesserMalWandstärke { get; }

        [ValueDescription("Rohr-Außendurchmesser Da (mm)", Unit = "mm", ValueFormat = "F1", Fullformat = "da: {0}{unit}")]
        public double Aussendurchmesser { get; }

        [ValueDescription("Rohrfolge")]
        public string Rohrfolge { get; }

        [ValueDescription("Rohr-Innendurchmesser Di (mm)", Unit = "mm", ValueFormat = "F1", Fullformat = "di: {0}{unit}")]
        public double Innendurchmesser { get; }
    }
}
