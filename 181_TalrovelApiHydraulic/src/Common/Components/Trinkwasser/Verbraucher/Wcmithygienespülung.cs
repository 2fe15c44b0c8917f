/*
 * Holds the results for a toilet with hygiene flushing, a consumer with two connections. One is
 * the cold-water (PWC) side and the other is labelled as the other connection, with properties
 * carrying the Hyg prefix. For each side it keeps the flow path id, pressures, heights, flow
 * values, calculation method and non-circulating volume. One shared string lists the path numbers.
 * Flush relevance, flow calculation, usage data and the simulated draw-off values go to the
 * Verbraucher base and are not stored here. Every value is set once during construction and can
 * only be read afterwards.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher
{
    /// <summary>
    /// The get-only properties keep their values in compiler-generated readonly fields, and those
    /// fields are what the runtime serializer writes for a Serializable type.
    /// </summary>
    [Serializable]
    [DisplayName("WC mit Hygienespülung")]
    public sealed class Wcmithygienespülung : Verbraucher, IHatKomfortklasseProperty
    {
        /// <summary>
        /// Bundles the twelve shared values into a new ComponentData and chains to the other
        /// constructor, so all assignments live in one place. A new property must be added there
        /// and to both argument lists.
        /// </summary>
        public Wcmithygienespülung(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, string ortsKennzeichnungsSystem, string fließwegidpwc, string fließwegidhyg, bool istspülrelevant, double? ausstoßzeitpwcInSek, string fließwegnummern, double nichtzirkulierendesvolumenpwc, double pwcpfl, double pwcruhedruck, double pwcfließweglänge, double geodätischehöhendifferenzpwc, double geodätischerdruckverlustpwc, double pwcvolumenstrom, double pwcberechnungsdurchflussnachdin, string pwcberechnungsmethode, double pwcgeodhöhe, double pwcfließdruck, double nichtzirkulierendesvolumenhyg, double hygpfl, double hygruhedruck, double hygfließweglänge, double geodätischehöhendifferenzhyg, double geodätischerdruckverlusthyg, double hygvolumenstrom, double hygberechnungsdurchflussnachdin, string hygberechnungsmethode, double hyggeodhöhe, double hygfließdruck, string ausstattungsmuster, string durchflussberechnung, string nutzungsart, string nutzungseinheit, string vorwandsystem, string komfortklasse, double? simSpültechnikEntnahmedauerInSekunden, double? simSpültechnikEntnahmeVolumenInLiter, string simSpültechnikEntnahmeSequenz) 
            : this(new ComponentData.ComponentData(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem), fließwegidpwc, fließwegidhyg, istspülrelevant, ausstoßzeitpwcInSek, fließwegnummern,
            nichtzirkulierendesvolumenpwc, pwcpfl, pwcruhedruck, pwcfließweglänge, geodätischehöhendifferenzpwc, geodätischerdruckverlustpwc, pwcvolumenstrom, pwcberechnungsdurchflussnachdin, pwcberechnungsmethode, pwcgeodhöhe, pwcfließdruck, 
            nichtzirkulierendesvolumenhyg, hygpfl, hygruhedruck, hygfließweglänge, geodätischehöhendifferenzhyg, geodätischerdruckverlusthyg, hygvolumenstrom, hygberechnungsdurchflussnachdin, hygberechnungsmethode, hyggeodhöhe, hygfließdruck, ausstattungsmuster, durchflussberechnung, nutzungsart, nutzungseinheit,
            vorwandsystem, komfortklasse, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz)
        {
        }

        /// <summary>
        /// Splits the arguments. istspülrelevant, durchflussberechnung, nutzungsart,
        /// nutzungseinheit and the three simulation values go to Verbraucher, and the other
        /// twenty-nine are assigned below. Values of one type sit in long runs, such as the eight
        /// doubles from nichtzirkulierendesvolumenpwc to pwcberechnungsdurchflussnachdin, so a
        /// positional mix-up still compiles.
        /// </summary>
        public Wcmithygienespülung(ComponentData.ComponentData componentdata, string fließwegidpwc, string fließwegidhyg, bool istspülrelevant, double? ausstoßzeitpwcInSek, string fließwegnummern, double nichtzirkulierendesvolumenpwc, double pwcpfl, double pwcruhedruck, double pwcfließweglänge, double geodätischehöhendifferenzpwc, double geodätischerdruckverlustpwc, double pwcvolumenstrom, double pwcberechnungsdurchflussnachdin, string pwcberechnungsmethode, double pwcgeodhöhe, double pwcfließdruck, double nichtzirkulierendesvolumenhyg, double hygpfl, double hygruhedruck, double hygfließweglänge, double geodätischehöhendifferenzhyg, double geodätischerdruckverlusthyg, double hygvolumenstrom, double hygberechnungsdurchflussnachdin, string hygberechnungsmethode, double hyggeodhöhe, double hygfließdruck, string ausstattungsmuster, string durchflussberechnung, string nutzungsart, string nutzungseinheit, string vorwandsystem, string komfortklasse, double? simSpültechnikEntnahmedauerInSekunden, double? simSpültechnikEntnahmeVolumenInLiter, string simSpültechnikEntnahmeSequenz)
            : base(componentdata, istspülrelevant, durchflussberechnung, nutzungsart, nutzungseinheit, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz)
        {
            FließwegIdPwc = fließwegidpwc;
            FließwegIdHyg = fließwegidhyg;
            // AusstoßzeitPwcInSek is the only nullable value kept by this class. Null means no
            // time was given and is stored as it is, not turned into 0.
            AusstoßzeitPwcInSek = ausstoßzeitpwcInSek;
            FließwegNummern = fließwegnummern;
            // The PWC group here and the Hyg group that follows have the same eleven members in
            // the same order, so each PWC value has a Hyg counterpart. A change to one group
            // usually needs the matching change in the other.
            NichtZirkulierendesVolumenPwc = nichtzirkulierendesvolumenpwc;
            PwcpFl = pwcpfl;
            PwcRuhedruck = pwcruhedruck;
            PwcFließwegLänge = pwcfließweglänge;
            GeodätischeHöhendifferenzPwc = geodätischehöhendifferenzpwc;
            GeodätischerDruckverlustPwc = geodätischerdruckverlustpwc;
            PwcVolumenstrom = pwcvolumenstrom;
            PwcBerechnungsdurchflussNachDin = pwcberechnungsdurchflussnachdin;
            PwcBerechnungsMethode = pwcberechnungsmethode;
            PwcGeodHöhe = pwcgeodhöhe;
            PwcFließdruck = pwcfließdruck;
            NichtZirkulierendesVolumenHyg = nichtzirkulierendesvolumenhyg;
            HygpFl = hygpfl;
            HygRuhedruck = hygruhedruck;
            HygFließwegLänge = hygfließweglänge;
            GeodätischeHöhendifferenzHyg = geodätischehöhendifferenzhyg;
            GeodätischerDruckverlustHyg = geodätischerdruckverlusthyg;
            HygVolumenstrom = hygvolumenstrom;
            HygBerechnungsdurchflussNachDin = hygberechnungsdurchflussnachdin;
            HygBerechnungsMethode = hygberechnungsmethode;
            HygGeodHöhe = hyggeodhöhe;
            HygFließdruck = hygfließdruck;
            // These three strings are stored without parsing or validation, so null and empty
            // values pass through unchanged.
            Ausstattungsmuster = ausstattungsmuster;
            Vorwandsystem = vorwandsystem;
            Komfortklasse = komfortklasse;
        }

        [ValueDescription("Ausstattungsmuster")]
        public string Ausstattungsmuster { get; }

        /// <summary>
        /// Fullformat templates in this class place {unit} directly after {0} with no space, and
        /// start with a prefix naming the connection.
        /// </summary>
        [ValueDescription("Ausstoßzeit PWC", Unit = "s", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double? AusstoßzeitPwcInSek { get; }

        /// <summary>
        /// Both path ids carry Private visibility. No other property of this class sets a
        /// visibility.
        /// </summary>
        [ValueDescription("FließwegId PWC", Visibility = ValueVisibility.Private)]
        public string FließwegIdPwc { get; }

        [ValueDescription("FließwegId (anderer Anschluss)", Visibility = ValueVisibility.Private)]
        public string FließwegIdHyg { get; }

        [ValueDescription("Fließweg-Nummern")]
        public string FließwegNummern { get; }

        /// <summary>
        /// Each geodetic height difference in m is paired with a geodetic pressure loss in hPa. The
        /// class stores both as given and derives neither from the other.
        /// </summary>
        [ValueDescription("Geodätische Höhendifferenz PWC", Unit = "m", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double GeodätischeHöhendifferenzPwc { get; }

        [ValueDescription("Geodätische Höhendifferenz (anderer Anschluss)", Unit = "m", ValueFormat = "F2", Fullformat = "anderer Anschluss: {0}{unit}")]
        public double GeodätischeHöhendifferenzHyg { get; }

        [ValueDescription("Geodätischer Druckverlust PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double GeodätischerDruckverlustPwc { get; }

        [ValueDescription("Geodätischer Druckverlust (anderer Anschluss)", Unit = "hPa", ValueFormat = "F0", Fullformat = "anderer Anschluss: {0}{unit}")]
        public double GeodätischerDruckverlustHyg { get; }

        [ValueDescription("Komfortklasse VDI6003")]
        public string Komfortklasse { get; }

        /// <summary>
        /// Non-circulating volume is given in litres per connection, so 0.25 means a quarter litre
        /// standing in that branch.
        /// </summary>
        [ValueDescription("Nicht zirkulierendes Volumen PWC", Unit = "l", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double NichtZirkulierendesVolumenPwc { get; }

        [ValueDescription("Nicht zirkulierendes Volumen (anderer Anschluss)", Unit = "l", ValueFormat = "F2", Fullformat = "anderer Anschluss: {0}{unit}")]
        public double NichtZirkulierendesVolumenHyg { get; }

        /// <summary>
        /// Each connection keeps two flow values, one labelled by DIN and one as
        /// Berechnungsdurchfluss, plus a string naming the method. None of them is computed here.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss DIN PWC", Unit = "l/s", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double PwcBerechnungsdurchflussNachDin { get; }

        [ValueDescription("Berechnungsmethode PWC", Fullformat = "PWC: {0}")]
        public string PwcBerechnungsMethode { get; }

        /// <summary>
        /// PwcFließdruck is labelled as the minimum flow pressure, while PwcpFl and PwcRuhedruck
        /// hold the flow and rest pressures. All three are in hPa.
        /// </summary>
        [ValueDescription("Mindestfließdruck PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double PwcFließdruck { get; }

        [ValueDescription("Fließweglänge PWC", Unit = "m", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double PwcFließwegLänge { get; }

        [ValueDescription("Feste geod. Höhe PWC", Unit = "m", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double PwcGeodHöhe { get; }

        [ValueDescription("pFL PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double PwcpFl { get; }

        [ValueDescription("pRuhe PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double PwcRuhedruck { get; }

        [ValueDescription("Berechnungsdurchfluss PWC", Unit = "l/s", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double PwcVolumenstrom { get; }

		/// <summary>
		/// The Hyg properties mirror the PWC ones above, with labels naming the other connection
		/// instead of PWC.
		/// </summary>
		[ValueDescription("Berechnungsdurchfluss DIN (anderer Anschluss)", Unit = "l/s", ValueFormat = "F2", Fullformat = "anderer Anschluss: {0}{unit}")]
		public double HygBerechnungsdurchflussNachDin { get; }

		[ValueDescription("Berechnungsmethode (anderer Anschluss)", Fullformat = "PW: {0}")]
        public string HygBerechnungsMethode { get; }

		[ValueDescription("Mindestfließdruck (anderer Anschluss)", Unit = "hPa", ValueFormat = "F0", Fullformat = "anderer Anschluss: {0}{unit}")]
		public double HygFließdruck { get; }

        [ValueDescription("Fließweglänge (anderer Anschluss)", Unit = "m", ValueFormat = "F2", Fullformat = "PW: {0}{unit}")]
		public double HygFließwegLänge { get; }

        [ValueDescription("Feste geod. Höhe (anderer Anschluss)", Unit = "m", ValueFormat = "F2", Fullformat = "anderer Anschluss: {0}{unit}")]
        public double HygGeodHöhe { get; }

        [ValueDescription("pFL (anderer Anschluss)", Unit = "hPa", ValueFormat = "F0", Fullformat = "anderer Anschluss: {0}{unit}")]
        public double HygpFl { get; }

        [ValueDescription("pRuhe (anderer Anschluss)", Unit = "hPa", ValueFormat = "F0", Fullformat = "anderer Anschluss: {0}{unit}")]
        public double HygRuhedruck { get; }

        [ValueDescription("Berechnungsdurchfluss DIN (anderer Anschluss)", Unit = "l/s", ValueFormat = "F2", Fullformat = "anderer Anschluss: {0}{unit}")]
        public double HygVolumenstrom { get; }

        /// <summary>
        /// Stored as the given string, so null and an empty string stay distinct.
        /// </summary>
        [ValueDescription("Vorwandsystem")]
        public string Vorwandsystem { get; }
    }
}
