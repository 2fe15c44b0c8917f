/*
 * A two-inlet variant of the category 5 station. It stores the same hydraulic values as
 * Fk5Trinkwasser plus a second flow-calculation text for inlet 2. The class does not derive from
 * Fk5Trinkwasser but repeats every property and assignment, so a change to one station type has to
 * be copied to the other by hand. Both constructors hand the base data to Component and then set
 * ten get-only properties.
 */
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    /// <summary>
    /// Because the type is [Serializable] with auto-properties, renaming a property changes its
    /// compiler-generated backing field name, which serialized data depends on.
    /// </summary>
    [System.Serializable]
    [DisplayName("Sicherheitstrennstation Kategorie 5 mit 2 Zuläufen (Trinkwasser)")]
    public sealed class Fk5_2ZuläufeTrinkwasser : Allgemein.Component
    {
        /// <summary>
        /// durchflussberechnungZulauf2 sits just before ortsKennzeichnungsSystem. Both are strings,
        /// so swapping them at a call site compiles without warning.
        /// </summary>
        public Fk5_2ZuläufeTrinkwasser(
            string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol,
            ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite,
            double durchflussmengenbegrenzunginltrpromin,
            double geodätischehöhe, bool istspülrelevant,
            double berechnetermindestversorgungsdruck, double förderstrom, string anlagenDruck, double förderdruckNachDea, double eingangsdruck,
            string durchflussberechnung, string durchflussberechnungZulauf2, string ortsKennzeichnungsSystem )
            :
       base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite,
            ortsKennzeichnungsSystem)
        {
            // These ten assignments are repeated in the ComponentData constructor. The first nine
            // match Fk5Trinkwasser line for line.
            this.DurchflussMengenBegrenzungInLtrProMin = durchflussmengenbegrenzunginltrpromin;
            this.GeodätischeHöhe = geodätischehöhe;
            this.IstSpülrelevant = istspülrelevant;
            this.BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
            this.Förderstrom = förderstrom;
            this.AnlagenDruck = anlagenDruck;
            this.FörderdruckNachDea = förderdruckNachDea;
            this.EingangsDruck = eingangsdruck;
            this.Durchflussberechnung = durchflussberechnung;
            this.DurchflussberechnungZulauf2 = durchflussberechnungZulauf2;
        }
 
        /// <summary>
        /// Builds the base from componentdata. Otherwise the parameter order matches the positional
        /// constructor after nennweite.
        /// </summary>
        public Fk5_2ZuläufeTrinkwasser(ComponentData.ComponentData componentdata, double durchflussmengenbegrenzunginltrpromin,
                                       double geodätischehöhe, bool istspülrelevant,
                                       double berechnetermindestversorgungsdruck, double förderstrom, string anlagenDruck, double förderdruckNachDea,
                                       double eingangsdruck, string durchflussberechnung, string durchflussberechnungZulauf2)
            : base(componentdata)
        {
            this.DurchflussMengenBegrenzungInLtrProMin = durchflussmengenbegrenzunginltrpromin;
            this.GeodätischeHöhe = geodätischehöhe;
            this.IstSpülrelevant = istspülrelevant;
            this.BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
            this.Förderstrom = förderstrom;
            this.AnlagenDruck = anlagenDruck;
            this.FörderdruckNachDea = förderdruckNachDea;
            this.EingangsDruck = eingangsdruck;
            this.Durchflussberechnung = durchflussberechnung;
            this.DurchflussberechnungZulauf2 = durchflussberechnungZulauf2;
        }

        /// <summary>
        /// The calculated pressure is shown under the label Förderdruck, in hPa without decimals.
        /// </summary>
        [ValueDescription("Förderdruck", Unit = "hPa", ValueFormat = "F0")]
        public double BerechneterMindestVersorgungsdruck { get; }
        [ValueDescription("Durchflussberechnung")]
        public string Durchflussberechnung { get; }
        /// <summary>
        /// This is the text for the second inlet; the first inlet's text is Durchflussberechnung,
        /// and neither is parsed here.
        /// </summary>
        [ValueDescription("Durchflussberechnung Zulauf 2")]
        public string DurchflussberechnungZulauf2 { get; }
        /// <summary>
        /// The flow limit is per minute (l/min, F1), while Förderstrom is per second; 60 l/min
        /// equals 1 l/s.
        /// </summary>
        [ValueDescription("DMB", Unit = "l/min", ValueFormat = "F1")]
        public double DurchflussMengenBegrenzungInLtrProMin { get; }
        [ValueDescription("Mindesteingangsdruck", Unit = "hPa", ValueFormat = "F0")]
        public double EingangsDruck { get; }
        [ValueDescription("Förderstrom", Unit = "l/s", ValueFormat = "F2")]
        public double Förderstrom { get; }
        /// <summary>
        /// Height is in metres with two decimals, so 3.456 appears as 3.46.
        /// </summary>
        [ValueDescription("Feste geod. Höhe", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöhe { get; }
        [ValueDescription("Spülrelevant")]
        public bool IstSpülrelevant { get; }
        [ValueDescription("Anlagendruck")]
        public string AnlagenDruck { get; }
        /// <summary>
        /// The pressure after the DEA is in hPa with no decimals. It is kept apart from
        /// EingangsDruck and BerechneterMindestVersorgungsdruck, which use the same unit.
        /// </summary>
        [ValueDescription("Förderdruck nach DEA", Unit = "hPa", ValueFormat = "F0")]
        public double FörderdruckNachDea { get; }
    }
}
