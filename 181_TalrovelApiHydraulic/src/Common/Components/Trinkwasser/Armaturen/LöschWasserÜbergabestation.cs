/*
 * Holds the hydraulic results of a LöschWasserÜbergabestation: a flow path reference, heights,
 * pressures, flows and a computed storage volume, each tagged with a display label and unit. It
 * derives straight from Component, so no pressure-loss pair is passed up as in the Apparat-based
 * components. The base receives only the shared catalogue, CAD and location data. Both
 * constructors assign the same fourteen properties, and each value is fixed once construction
 * ends.
 */
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    [DisplayName("LWÜ")]
    public sealed class LöschWasserÜbergabestation : Allgemein.Component
    {
        /// <summary>
        /// Positional callers must pass förderstrom before förderdruck, even though the body
        /// assigns them the other way round. Assignment is by name, so that order in the body has
        /// no effect. The twelve shared values come first and end with ortsKennzeichnungsSystem.
        /// </summary>
        public LöschWasserÜbergabestation(
            string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol,
            ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite,
            string ortsKennzeichnungsSystem, string fließwegid, double fließweglänge, string fließwegnummern, 
            double geodätischehöhendifferenz, double geodätischerdruckverlust,
            double pwcpfl, double pwcruhedruck, double volumenstrom, double geodätischehöheinmeter, 
            double mindestFließdruck, double zapfvolumenstrom, double förderstrom,
            double förderdruck, double berechnetesVorratsVolumenInM3)
            :
       base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite,
            ortsKennzeichnungsSystem)
        {
            // The path id and the path numbers are kept as plain strings that are not parsed or
            // checked. Null or empty strings are stored exactly as given.
            this.FließwegId = fließwegid;
            this.FließwegLänge = fließweglänge;
            this.FließwegNummern = fließwegnummern;
            this.GeodätischeHöhendifferenz = geodätischehöhendifferenz;
            this.GeodätischerDruckverlust = geodätischerdruckverlust;
            this.PwcpFl = pwcpfl;
            this.PwcRuhedruck = pwcruhedruck;
            this.Volumenstrom = volumenstrom;
            this.GeodätischeHöheInMeter = geodätischehöheinmeter;
            this.Mindestfließdruck = mindestFließdruck;
            this.Zapfvolumenstrom = zapfvolumenstrom;
            this.Förderdruck = förderdruck;
            this.Förderstrom = förderstrom;
            this.BerechnetesVorratsvolumenInM3 = berechnetesVorratsVolumenInM3;
        }

        /// <summary>
        /// Takes the twelve shared values already bundled in ComponentData. The remaining
        /// parameters keep the same order as in the long constructor, so switching overloads only
        /// means replacing the leading arguments with one ComponentData.
        /// </summary>
        public LöschWasserÜbergabestation(ComponentData.ComponentData componentdata, string fließwegid,
                                          double fließweglänge, string fließwegnummern, double geodätischehöhendifferenz, double geodätischerdruckverlust,
                                          double pwcpfl, double pwcruhedruck, double volumenstrom, double geodätischehöheinmeter, double mindestFließdruck,
                                          double zapfvolumenstrom, double förderstrom, double förderdruck, double berechnetesVorratsVolumenInM3)
            : base(componentdata)
        {
            this.FließwegId = fließwegid;
            this.FließwegLänge = fließweglänge;
            this.FließwegNummern = fließwegnummern;
            this.GeodätischeHöhendifferenz = geodätischehöhendifferenz;
            this.GeodätischerDruckverlust = geodätischerdruckverlust;
            this.PwcpFl = pwcpfl;
            this.PwcRuhedruck = pwcruhedruck;
            this.Volumenstrom = volumenstrom;
            this.GeodätischeHöheInMeter = geodätischehöheinmeter;
            this.Mindestfließdruck = mindestFließdruck;
            this.Zapfvolumenstrom = zapfvolumenstrom;
            this.Förderdruck = förderdruck;
            this.Förderstrom = förderstrom;
            this.BerechnetesVorratsvolumenInM3 = berechnetesVorratsVolumenInM3;
        }

        /// <summary>
        /// All pressure values of this class are stated in hPa, where 1000 hPa equals 1 bar.
        /// </summary>
        [ValueDescription("Mindestfließdruck", Unit = "hPa", ValueFormat = "F0")]
        public double Mindestfließdruck { get; }
        /// <summary>
        /// This is the only property of this class tagged with ValueVisibility.Private.
        /// </summary>
        [ValueDescription("FließwegId", Visibility = ValueVisibility.Private)]
        public string FließwegId { get; }
        [ValueDescription("Fließweglänge", Unit = "m", ValueFormat = "F2")]
        public double FließwegLänge { get; }
        [ValueDescription("Fließweg-Nummern")]
        public string FließwegNummern { get; }
        [ValueDescription("Feste geod. Höhe", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöheInMeter { get; }
        [ValueDescription("Geodätische Höhendifferenz", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöhendifferenz { get; }
        [ValueDescription("Geodätischer Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double GeodätischerDruckverlust { get; }
        [ValueDescription("pFL PWC", Unit = "hPa", ValueFormat = "F0")]
        public double PwcpFl { get; }
        [ValueDescription("pRuhe PWC", Unit = "hPa", ValueFormat = "F0")]
        public double PwcRuhedruck { get; }
        /// <summary>
        /// Volumenstrom is in l/s while Zapfvolumenstrom below uses l/min, so comparing them needs
        /// a factor of 60: 0.5 l/s equals 30 l/min.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss", Unit = "l/s", ValueFormat = "F2")]
        public double Volumenstrom { get; }
        [ValueDescription("Zapfvolumenstrom", Unit = "l/min", ValueFormat = "F1")]
        public double Zapfvolumenstrom { get; }
        [ValueDescription("Förderdruck", Unit = "hPa", ValueFormat = "F0")]
        public double Förderdruck { get; }
        [ValueDescription("Förderstrom", Unit = "l/s", ValueFormat = "F2")]
        public double Förderstrom { get; }
        /// <summary>
        /// The storage volume is in cubic metres, not litres: a value of 2.5 means 2500 l.
        /// </summary>
        [ValueDescription("Berechnetes Vorratsvolumen", Unit = "m³", ValueFormat = "F1")]
        public double BerechnetesVorratsvolumenInM3 { get; }
    }
}
