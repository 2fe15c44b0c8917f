/*
 * Describes one record of type 20, id 710.09, under parent record 700, as nullable properties with
 * one property per numbered data field. The attributes hold all the metadata. VdiDisplayName gives
 * each field's number, label and unit. The ComponentModel attributes group the fields under
 * "Satzdaten" in a property grid and add short notes. The class only holds values; it computes
 * nothing and checks no ranges.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecordAttribute(recordTypeId: 20, recordId: "710.09", recordName: "Durchlauferhitzer (710.09)", parentRecordId: "700")]
    public class Durchlauferhitzer : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Browsable(false) hides this from property grids. The getter returns default(Kenngrößen)
        /// every time, not a stored parent instance.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => default(Kenngrößen);

        /// <summary>
        /// Field numbers in this class run from 3 to 14 without gaps. The Von and Bis fields form a
        /// flow range measured at the same 28 K temperature rise as the maximum at field 6.
        /// </summary>
        [VdiDisplayName(number: 3, displayName: "Trinkwasserzapfmenge von", units: "l/min")]
        [Category("Satzdaten")]
        [Description("bei einer Temperaturerhöhung von 28 K")]
        public double? TrinkwasserzapfmengeVon { get; set; }

        [VdiDisplayName(number: 4, displayName: "Trinkwasserzapfmenge bis", units: "l/min")]
        [Category("Satzdaten")]
        [Description("bei einer Temperaturerhöhung von 28 K")]
        public double? TrinkwasserzapfmengeBis { get; set; }

        [VdiDisplayName(number: 5, displayName: "Einschaltzapfmenge", units: "l/min")]
        [Category("Satzdaten")]
        [Description("DIN 44851")]
        public double? Einschaltzapfmenge { get; set; }

        [VdiDisplayName(number: 6, displayName: "Maximale Entnahmemenge", units: "l/min")]
        [Category("Satzdaten")]
        [Description("bei einer Temperaturerhöhung von 28 K")]
        public double? MaximaleEntnahmemenge { get; set; }

        [VdiDisplayName(number: 7, displayName: "Kennziffer Leistungssteuerung(-regelung)")]
        [Category("Satzdaten")]
        
        public int? KennzifferLeistungssteuerung { get; set; }

        [VdiDisplayName(number: 8, displayName: "Bezeichnung der Leistungssteuerung")]
        [Category("Satzdaten")]
        
        public string BezeichnungDerLeistungssteuerung { get; set; }

        [VdiDisplayName(number: 9, displayName: "Leistungsaufnahme Volllast", units: "kW")]
        [Category("Satzdaten")]
        
        public double? LeistungsaufnahmeVolllast { get; set; }

        [VdiDisplayName(number: 10, displayName: "Leistungsaufnahme von", units: "kW")]
        [Category("Satzdaten")]
        
        public double? LeistungsaufnahmeVon { get; set; }

        [VdiDisplayName(number: 11, displayName: "Leistungsaufnahme bis", units: "kW")]
        [Category("Satzdaten")]
        
        public double? LeistungsaufnahmeBis { get; set; }

        [VdiDisplayName(number: 12, displayName: "Zulässiger Betrierbsüberdruck Heizwasserseite", units: "bar")]
        [Category("Satzdaten")]
        
        public double? ZulässigerBetrierbsüberdruckHeizwasserseite { get; set; }

        /// <summary>
        /// This field is in mbar while field 12 is in bar, so a value of 1 on field 12 equals 1000
        /// in this field's unit.
        /// </summary>
        [VdiDisplayName(number: 13, displayName: "Differenzdruck trinkwasserseitig", units: "mbar")]
        [Category("Satzdaten")]
        [Description("bei Einschaltzapfmenge")]
        public double? DifferenzdruckTrinkwasserseitig { get; set; }

        /// <summary>
        /// The profile is stored as a plain code. Per the description, 5 stands for profile M.
        /// Nothing in this class rejects values outside 1 to 10.
        /// </summary>
        [VdiDisplayName(number: 14, displayName: "Max. Lastprofil")]
        [Category("Satzdaten")]
        [Description("Nach ErP-Richtlinie 1 = 3XS, 2 = XXS, 3 = XS, 4 = S, 5 = M, 6 = L, 7 = XL, 8 = XXL, 9 = 3XL, 10 = 4XL")]
        public int? MaxLastprofil { get; set; }
    }
}
