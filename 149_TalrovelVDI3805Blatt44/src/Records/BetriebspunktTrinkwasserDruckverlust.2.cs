/*
 * Defines six operating-point record types for VDI 3805 sheet 44, each bound by its VdiRecord
 * attribute to one 710.xx record number and title. They have empty bodies and take all their data
 * from the shared abstract base, which holds a pressure loss, a mass flow and a link to the owning
 * base-data record. The attribute metadata is the only thing that tells the six records apart.
 */
namespace Talrovel.VDI3805.Blatt44.Records
{
    using Talrovel.VDI3805.Attributes;
    using Talrovel.VDI3805.Blatt01;
    using Talrovel.VDI3805.Records;
    using System.ComponentModel;

    /// <summary>
    /// All six records give the same parent key "700", which is the record number of
    /// WohnungsUebergabeStationGrunddaten, and differ only in their 710.xx number and title.
    /// </summary>
    [VdiRecord(44, "710.06", "Betriebspunkt Trinkwasser Druckverlust Hydraulische Daten (Trinkwasserkalt–Trinkwasserkalt) (710.06)", "700", false, false)]
    public class  BetriebspunktTrinkwasserDruckverlustKaltKalt : BetriebspunktTrinkwasserDruckverlust { }

    [VdiRecord(44, "710.09", "Betriebspunkt Heizung Druckverlust Hydraulische Daten Heizung (sekundär) (710.09)", "700", false, false)]
    public class BetriebspunktDruckverlustHeizungSekundaer : BetriebspunktTrinkwasserDruckverlust { }

    [VdiRecord(44, "710.08", "Betriebspunkt Heizung Druckverlust Hydraulische Daten Heizung (primär) (710.08)", "700", false, false)]
    public class BetriebspunktDruckverlustHeizungPrimaer : BetriebspunktTrinkwasserDruckverlust { }

    [VdiRecord(44, "710.07", "Betriebspunkt Heizung Druckverlust Hydraulische Daten Heizung zur Trinkwarmwasserbereitung (710.07)", "700", false, false)]
    public class BetriebspunktDruckverlustHeizung : BetriebspunktTrinkwasserDruckverlust { }

    [VdiRecord(44, "710.05", "Betriebspunkt Trinkwasser Druckverlust Hydraulische Daten (Trinkwasserzirkulation–Trinkwasserwarm) (710.05)", "700", false, false)]
    public class BetriebspunktTrinkwasserDruckverlustZirkulationWarm : BetriebspunktTrinkwasserDruckverlust { }

    [VdiRecord(44, "710.04", "Betriebspunkt Trinkwasser Druckverlust Hydraulische Daten (Trinkwasser kalt - Trinkwasser warm) (710.04)", "700", false, false)]
    public class BetriebspunktTrinkwasserDruckverlustKaltWarm : BetriebspunktTrinkwasserDruckverlust { }

    /// <summary>
    /// Holds the two values every 710.xx subclass shares, at Griff positions 3 and 4, in hPa and
    /// kg/h.
    /// </summary>
    public abstract class BetriebspunktTrinkwasserDruckverlust : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Browsable(false) keeps the owning 700 record out of property-grid views. The property is
        /// get-only, so only a constructor of this class can assign it.
        /// </summary>
        [Browsable(false)]
        public WohnungsUebergabeStationGrunddaten ParentRecord { get; }

        /// <summary>
        /// Griff 3
        /// Angabe des Druckverlustes
        /// </summary>
        [VdiDisplayName(3, "Druckverlust", "hPa")]
        [Category("Satzdaten")]
        public double Druckverlust { get; set; }

        /// <summary>
        /// Griff 4
        /// Angabe des Massenstromes
        /// </summary>
        [VdiDisplayName(4, "Massenstrom", "kg/h")]
        [Category("Satzdaten")]
        public double Massenstrom { get; set; }
    }
}
