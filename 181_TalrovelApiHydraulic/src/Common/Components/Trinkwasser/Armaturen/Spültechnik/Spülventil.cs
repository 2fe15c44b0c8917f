/*
 * Abstract middle layer for flushing valves that have hydraulic data. It adds flow rate, fixed
 * geodetic height, minimum flow pressure and DMB to what SpülEinrichtung already holds. Subclasses
 * call one of its two constructors, which pass regulation and simulation values upward and keep
 * the four hydraulic values here. The properties are get-only, so no subclass shown can change
 * them later.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Spültechnik
{
    [System.Serializable]
    public abstract class Spülventil : SpülEinrichtung
    {
        /// <summary>
        /// Of this constructor's 21 parameters, the four hydraulic ones are kept here and the other
        /// 17 go unchanged to SpülEinrichtung.
        /// </summary>
        protected Spülventil(string ausgelegterartikel,
                             ArticleNumber artikelnummer,
                             Cad.CadHandle bauteilhandle,
                             string bauteilklasse,
                             string bauteilsymbol,
                             ManufacturerId hersteller,
                             string kurztext1,
                             string kurztext2,
                             string bauteilid,
                             string produktlink,
                             int nennweite,
                             double volumenstrom,
                             double geodätischehöheinmeter,
                             double fließdruck,
                             bool isregelunghinzugefügt,
                             string durchflussmengenbegrenzer,
                             string spülregelungstyp,
                             string ortsKennzeichnungsSystem,
                             double? simSpültechnikEntnahmedauerInSekunden,
                             double? simSpültechnikEntnahmeVolumenInLiter,
                             string simSpültechnikEntnahmeSequenz)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, isregelunghinzugefügt, spülregelungstyp, ortsKennzeichnungsSystem, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz) 
        { 
            // There are no range checks, so a zero or negative flow, height or pressure is stored
            // as given.
            Volumenstrom = volumenstrom;
            GeodätischeHöheInMeter = geodätischehöheinmeter;
            Fließdruck = fließdruck;
            DurchflussMengenBegrenzer = durchflussmengenbegrenzer;
        }
        /// <summary>
        /// For subclasses that already have a ComponentData: the identity fields come from it
        /// instead of from separate arguments.
        /// </summary>
        protected Spülventil(ComponentData.ComponentData componentdata,
                             double volumenstrom, 
                             double geodätischehöheinmeter, 
                             double fließdruck, 
                             bool isregelunghinzugefügt, 
                             string durchflussmengenbegrenzer,
                             string spülregelungstyp,
                             double? simSpültechnikEntnahmedauerInSekunden,
                             double? simSpültechnikEntnahmeVolumenInLiter,
                             string simSpültechnikEntnahmeSequenz) 
            : base(componentdata, isregelunghinzugefügt, spülregelungstyp, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz) 
        {
            Volumenstrom = volumenstrom;
            GeodätischeHöheInMeter = geodätischehöheinmeter;
            Fließdruck = fließdruck;
            DurchflussMengenBegrenzer = durchflussmengenbegrenzer;
        }

        /// <summary>
        /// DMB as free text, so no number format applies.
        /// </summary>
        [ValueDescription("DMB")]
        public string DurchflussMengenBegrenzer { get; }

        /// <summary>
        /// Minimum flow pressure in hPa, shown with F0, which prints no decimals.
        /// </summary>
        [ValueDescription("Mindestfließdruck", Unit = "hPa", ValueFormat = "F0")]
        public double Fließdruck { get; }

        /// <summary>
        /// Height in metres with F2, so 2.5 shows as 2.50.
        /// </summary>
        [ValueDescription("Feste geod. Höhe", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöheInMeter { get; }

        /// <summary>
        /// Calculation flow in l/s with F2. For the valve with two connections, this is the first
        /// connection's flow.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss", Unit = "l/s", ValueFormat = "F2")]
        public double Volumenstrom { get; }
    }
}
