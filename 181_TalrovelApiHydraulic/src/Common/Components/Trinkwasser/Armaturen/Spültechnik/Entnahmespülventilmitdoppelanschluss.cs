/*
 * Models a flushing draw-off valve with two connections. The first connection's flow rate, minimum
 * flow pressure and DMB go to Spülventil, where they appear as Volumenstrom, Fließdruck and
 * DurchflussMengenBegrenzer. The second connection's values are kept here in the properties ending
 * in 2. Both connections share the single GeodätischeHöheInMeter stored by the base, and flow-path
 * numbers are kept as one string, as in the Typ C valve.
 */
using System.ComponentModel;

using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Spültechnik
{
    [System.Serializable]
    [DisplayName("Entnahmespülventil mit Doppelanschluss")]
    public sealed class Entnahmespülventilmitdoppelanschluss : Spülventil
    {
        /// <summary>
        /// The second connection's three values lead this list, and the unsuffixed
        /// durchflussmengenbegrenzer, fließdruck and volumenstrom that follow belong to the first
        /// connection. For example, volumenstrom2 = 0.25 and volumenstrom = 0.40 yield
        /// Volumenstrom2 0.25 and Volumenstrom 0.40.
        /// </summary>
        public Entnahmespülventilmitdoppelanschluss(string durchflussmengenbegrenzer2,
                                                    double fließdruck2,
                                                    double volumenstrom2,
                                                    string durchflussmengenbegrenzer,
                                                    double fließdruck,
                                                    double geodätischehöheinmeter,
                                                    double volumenstrom,
                                                    bool isregelunghinzugefügt,
                                                    string spülregelungstyp,
                                                    ArticleNumber artikelnummer, 
                                                    string ausgelegterartikel, 
                                                    Cad.CadHandle bauteilhandle, 
                                                    string bauteilid, 
                                                    string bauteilklasse, 
                                                    string bauteilsymbol, 
                                                    ManufacturerId hersteller, 
                                                    string kurztext1, 
                                                    string kurztext2, 
                                                    int nennweite, 
                                                    string produktlink,
                                                    string ortsKennzeichnungsSystem,
                                                    string fließwegNummern,
                                                    double? simSpültechnikEntnahmedauerInSekunden,
                                                    double? simSpültechnikEntnahmeVolumenInLiter,
                                                    string simSpültechnikEntnahmeSequenz)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, volumenstrom, geodätischehöheinmeter, fließdruck, isregelunghinzugefügt, durchflussmengenbegrenzer, spülregelungstyp, ortsKennzeichnungsSystem, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz) 
        {
            // These run after the base constructor has stored the first connection's values. Their
            // order does not matter, because none of them reads another.
            DurchflussMengenBegrenzer2 = durchflussmengenbegrenzer2;
            Fließdruck2 = fließdruck2;
            Volumenstrom2 = volumenstrom2;
            FließwegNummern = fließwegNummern;
        }
        /// <summary>
        /// This constructor uses explicit 1 and 2 suffixes, and its parameters alternate between
        /// the connections (volumenstrom1, volumenstrom2, then fließdruck1, fließdruck2). The
        /// flat-value constructor uses a different order, so callers switching between the two must
        /// re-map arguments by name.
        /// </summary>
        public Entnahmespülventilmitdoppelanschluss(ComponentData.ComponentData componentdata,
                                                    double volumenstrom1,
                                                    double volumenstrom2,
                                                    double geodätischehöheinmeter,
                                                    double fließdruck1,
                                                    double fließdruck2,
                                                    bool isregelunghinzugefügt,
                                                    string durchflussmengenbegrenzer1,
                                                    string durchflussmengenbegrenzer2,
                                                    string spülregelungstyp,
                                                    string fließwegNummern,
                                                    double? simSpültechnikEntnahmedauerInSekunden,
                                                    double? simSpültechnikEntnahmeVolumenInLiter,
                                                    string simSpültechnikEntnahmeSequenz)
            : base(componentdata, volumenstrom1, geodätischehöheinmeter, fließdruck1, isregelunghinzugefügt, durchflussmengenbegrenzer1, spülregelungstyp, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz) 
        {
            // Only the suffix-1 values reach the base. Swapping a 1 and a 2 argument compiles and
            // silently exchanges the two connections.
            Volumenstrom2 = volumenstrom2;
            Fließdruck2 = fließdruck2;
            DurchflussMengenBegrenzer2 = durchflussmengenbegrenzer2;
            FließwegNummern = fließwegNummern;
        }

        /// <summary>
        /// The second connection's DMB, kept as text like the first one in Spülventil.
        /// </summary>
        [ValueDescription("DMB 2")]
        public string DurchflussMengenBegrenzer2 { get; }

        /// <summary>
        /// The second connection's minimum flow pressure in hPa. F0 prints it without decimals, so
        /// 1234.6 shows as 1235.
        /// </summary>
        [ValueDescription("Mindestfließdruck Spülventil 2", Unit = "hPa", ValueFormat = "F0")]
        public double Fließdruck2 { get; }

        /// <summary>
        /// The second connection's calculation flow in l/s. F2 keeps two decimals, so 0.1234 shows
        /// as 0.12.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss Spülventil 2", Unit = "l/s", ValueFormat = "F2")]
        public double Volumenstrom2 { get; }

        [ValueDescription("Fließweg-Nummern")]
        public string FließwegNummern { get; }
    }
}
