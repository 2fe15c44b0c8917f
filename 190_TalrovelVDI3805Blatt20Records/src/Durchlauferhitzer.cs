/*
 * Holds the data of one 710.09 record for a continuous-flow water heater as typed nullable
 * properties below a Kenngrößen parent. The constructor hands the library, the raw record text and
 * the record information to Vdi3805RecordIndexed unchanged, and this class does no parsing of its
 * own. The first argument of each VdiDisplayName is the field's running number within the record,
 * starting at 3.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.09", "Durchlauferhitzer (710.09)", "700")]
    public class Durchlauferhitzer : Vdi3805RecordIndexed
    {
        public Durchlauferhitzer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Browsable(false) keeps this link out of property grids. The as cast yields null when the
        /// base parent is missing or is not a Kenngrößen, so callers must check for null.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        /// <summary>
        /// Fields 3, 4 and 6 all refer to a temperature rise of 28 K, so these flow rates only
        /// compare with values taken at that same rise.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Trinkwasserzapfmenge von", "l/min")]
        [Description("bei einer Temperaturerh\u00f6hung von 28 K")]
        public double? TrinkwasserzapfmengeVon { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Trinkwasserzapfmenge bis", "l/min")]
        [Description("bei einer Temperaturerh\u00f6hung von 28 K")]
        public double? TrinkwasserzapfmengeBis { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Einschaltzapfmenge", "l/min")]
        [Description("DIN 44851")]
        public double? Einschaltzapfmenge { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Maximale Entnahmemenge", "l/min")]
        [Description("bei einer Temperaturerh\u00f6hung von 28 K")]
        public double? MaximaleEntnahmemenge { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Kennziffer Leistungssteuerung(-regelung)")]
        public int? KennzifferLeistungssteuerung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Bezeichnung der Leistungssteuerung")]
        public string BezeichnungDerLeistungssteuerung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Leistungsaufnahme Volllast", "kW")]
        public double? LeistungsaufnahmeVolllast { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Leistungsaufnahme von", unit: "kW")]
        public double? LeistungsaufnahmeVon { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Leistungsaufnahme bis", unit: "kW")]
        public double? LeistungsaufnahmeBis { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Zul\u00e4ssiger Betrierbs\u00fcberdruck Heizwasserseite", "bar")]
        public double? ZulässigerBetrierbsüberdruckHeizwasserseite { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Differenzdruck trinkwasserseitig", "mbar")]
        [Description("bei Einschaltzapfmenge")]
        public double? DifferenzdruckTrinkwasserseitig { get; set; }

        /// <summary>
        /// Stored as a code, not as the label: 5 reads as load profile M and 10 as 4XL, following
        /// the mapping in the description.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Max. Lastprofil")]
        [Description("Nach ErP-Richtlinie 1 = 3XS, 2 = XXS, 3 = XS, 4 = S, 5 = M, 6 = L, 7 = XL, 8 = XXL, 9 = 3XL, 10 = 4XL")]
        public int? MaxLastprofil { get; set; }
    }
}
