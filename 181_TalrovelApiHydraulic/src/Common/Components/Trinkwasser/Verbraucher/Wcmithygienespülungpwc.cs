/*
 * Holds the computed hydraulic values of a WC with hygiene flushing as a drinking-water consumer:
 * flow path, geodetic height and pressure loss, flushing pressures, flow rates and equipment
 * descriptors. The long constructor packs the general component fields into a ComponentData and
 * chains to the second constructor, so both creation paths store values the same way. The second
 * constructor hands the flushing, usage and simulation values to Verbraucher and keeps the rest in
 * get-only properties. Each ValueDescription attribute gives a value its label, unit and number
 * format.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;
using System.ComponentModel;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher
{
    [Serializable]
    [DisplayName("WC mit Hygienespülung (PWC)")]
    public sealed class Wcmithygienespülungpwc : Verbraucher, IHatKomfortklasseProperty
    {
        /// <summary>
        /// Bundles the twelve general fields, ausgelegterartikel through ortsKennzeichnungsSystem,
        /// into a new ComponentData and forwards every other argument unchanged. Many neighbouring
        /// parameters share the type double or string, so swapping two of them in this call still
        /// compiles and silently stores values under the wrong property.
        /// </summary>
        public Wcmithygienespülungpwc(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, string ortsKennzeichnungsSystem, double? ausstoßzeitpwcInSek, string fließwegid, double fließweglänge, string fließwegnummern, double geodätischehöhendifferenz, double geodätischerdruckverlust, double nichtzirkulierendesvolumen, double pwcpfl, double pwcruhedruck, double volumenstrom, double berechnungsdurchflussnachdin, string berechnungsmethode, double geodätischehöheinmeter, double fließdruck, bool istspülrelevant, string komfortklasse, string ausstattungsmuster, string durchflussberechnung, string nutzungsart, string nutzungseinheit, string vorwandsystem, double? simSpültechnikEntnahmedauerInSekunden, double? simSpültechnikEntnahmeVolumenInLiter, string simSpültechnikEntnahmeSequenz)
            : this(new ComponentData.ComponentData(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem), ausstoßzeitpwcInSek, fließwegid, fließweglänge, fließwegnummern, geodätischehöhendifferenz, geodätischerdruckverlust,
            nichtzirkulierendesvolumen, pwcpfl, pwcruhedruck, volumenstrom, berechnungsdurchflussnachdin, berechnungsmethode, geodätischehöheinmeter, fließdruck, istspülrelevant, komfortklasse, ausstattungsmuster, durchflussberechnung, nutzungsart, nutzungseinheit,
            vorwandsystem, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz)
        {
        }

        /// <summary>
        /// Passes eight values to the Verbraucher base: componentdata, istspülrelevant,
        /// durchflussberechnung, nutzungsart, nutzungseinheit and the three simulation flushing
        /// values. All other arguments are stored by this class.
        /// </summary>
        public Wcmithygienespülungpwc(ComponentData.ComponentData componentdata, double? ausstoßzeitpwcInSek, string fließwegid, double fließweglänge, string fließwegnummern, double geodätischehöhendifferenz, double geodätischerdruckverlust, double nichtzirkulierendesvolumen, double pwcpfl, double pwcruhedruck, double volumenstrom, double berechnungsdurchflussnachdin, string berechnungsmethode, double geodätischehöheinmeter, double fließdruck, bool istspülrelevant, string komfortklasse, string ausstattungsmuster, string durchflussberechnung, string nutzungsart, string nutzungseinheit, string vorwandsystem, double? simSpültechnikEntnahmedauerInSekunden, double? simSpültechnikEntnahmeVolumenInLiter, string simSpültechnikEntnahmeSequenz)
            : base(componentdata, istspülrelevant, durchflussberechnung, nutzungsart, nutzungseinheit, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz)
        {
            // The nullable output time and other nullable inputs are kept as given, so a null
            // reaches the property unchanged and is not replaced by zero.
            AusstoßzeitPwcInSek = ausstoßzeitpwcInSek;
            FließwegId = fließwegid;
            FließwegLänge = fließweglänge;
            FließwegNummern = fließwegnummern;
            GeodätischeHöhendifferenz = geodätischehöhendifferenz;
            GeodätischerDruckverlust = geodätischerdruckverlust;
            NichtZirkulierendesVolumen = nichtzirkulierendesvolumen;
            PwcpFl = pwcpfl;
            PwcRuhedruck = pwcruhedruck;
            Volumenstrom = volumenstrom;
            BerechnungsdurchflussNachDin = berechnungsdurchflussnachdin;
            BerechnungsMethode = berechnungsmethode;
            GeodätischeHöheInMeter = geodätischehöheinmeter;
            Fließdruck = fließdruck;
            Komfortklasse = komfortklasse;
            Ausstattungsmuster = ausstattungsmuster;
            Vorwandsystem = vorwandsystem;
        }

        [ValueDescription("Ausstattungsmuster")]
        public string Ausstattungsmuster { get; }

        /// <summary>
        /// Nullable, so readers must handle a missing output time. F0 is the standard .NET format
        /// for zero decimals, so a value of 29.6 is formatted as 30.
        /// </summary>
        [ValueDescription("Ausstoßzeit PWC", Unit = "s", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double? AusstoßzeitPwcInSek { get; }

        /// <summary>
        /// Holds a separate value from Volumenstrom, whose label is the plain
        /// Berechnungsdurchfluss; both are in l/s with two decimals.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss DIN", Unit = "l/s", ValueFormat = "F2")]
        public double BerechnungsdurchflussNachDin { get; }

        [ValueDescription("Berechnungsmethode")]
        public string BerechnungsMethode { get; }

        /// <summary>
        /// Stored from the fließdruck argument but labelled as the minimum flow pressure.
        /// </summary>
        [ValueDescription("Mindestfließdruck", Unit = "hPa", ValueFormat = "F0")]
        public double Fließdruck { get; }

        /// <summary>
        /// Marked with private visibility, unlike the other values of this class, which use the
        /// attribute's default visibility.
        /// </summary>
        [ValueDescription("FließwegId", Visibility = ValueVisibility.Private)]
        public string FließwegId { get; }

        [ValueDescription("Fließweglänge", Unit = "m", ValueFormat = "F2")]
        public double FließwegLänge { get; }

        [ValueDescription("Fließweg-Nummern")]
        public string FließwegNummern { get; }

        /// <summary>
        /// Stores an absolute height in metres, while GeodätischeHöhendifferenz holds a difference.
        /// Both come in as separate doubles and are not derived from each other here.
        /// </summary>
        [ValueDescription("Feste geod. Höhe", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöheInMeter { get; }

        [ValueDescription("Geodätische Höhendifferenz", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöhendifferenz { get; }

        [ValueDescription("Geodätischer Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double GeodätischerDruckverlust { get; }

        [ValueDescription("Komfortklasse VDI6003")]
        public string Komfortklasse { get; }

        [ValueDescription("Nicht zirkulierendes Volumen", Unit = "l", ValueFormat = "F2")]
        public double NichtZirkulierendesVolumen { get; }

        /// <summary>
        /// Both PWC pressures use hPa, F0 formatting and the same Fullformat prefix, so they differ
        /// only in their label.
        /// </summary>
        [ValueDescription("pFL PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double PwcpFl { get; }

        [ValueDescription("pRuhe PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double PwcRuhedruck { get; }

        /// <summary>
        /// Stored from the volumenstrom argument but labelled as Berechnungsdurchfluss.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss", Unit = "l/s", ValueFormat = "F2")]
        public double Volumenstrom { get; }

        [ValueDescription("Vorwandsystem")]
        public string Vorwandsystem { get; }
    }
}
