/*
 * Holds one 710.06 record for an external heat exchanger under a Kenngrößen parent. The four
 * temperatures at fields 3 to 6 define the operating point, and the output at field 7 is stated
 * for that point. The constructor only forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.06", "Externe W\u00e4rme\u00fcbertrager (710.06)", "700")]
    public class ExterneWärmeübertrager : Vdi3805RecordIndexed
    {
        public ExterneWärmeübertrager(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Null whenever the base parent is absent or is not a Kenngrößen, due to the as cast.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Vorlauftemperatur prim\u00e4r", "\u00b0C")]
        public double? VorlauftemperaturPrimär { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "R\u00fccklauftemperatur prim\u00e4r", "\u00b0C")]
        public double? RücklauftemperaturPrimär { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Vorlauftemperatur sekund\u00e4r", "\u00b0C")]
        public double? VorlauftemperaturSekundär { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "R\u00fccklauftemperatur sekund\u00e4r", "\u00b0C")]
        public double? RücklauftemperaturSekundär { get; set; }

        /// <summary>
        /// Only valid for the operating point of fields 3 to 6. For example, with 70 °C primary
        /// flow and 50 °C primary return, the output holds at exactly those temperatures.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Leistung", unit: "kW")]
        [Description("bezogen auf Lfd. Nr. 3 bis 6")]
        public double? Leistung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Austrittstemperatur", unit: "\u00b0C")]
        public double? Austrittstemperatur { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Druckverlust", unit: "mbar")]
        public double? Druckverlust { get; set; }

        /// <summary>
        /// Names the fluid the figures were obtained with: 1 water, 2 water-glycol mix, 3 other.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Kennung f\u00fcr Medium")]
        [Description("1 = Wasser; 2 = Wasser-Glykol-Gemisch; 3 = Sonstige")]
        public int? KennungFürMedium { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Volumenstrom prim\u00e4r", unit: "m\u00b3/h")]
        public double? VolumenstromPrimär { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Volumenstrom sekund\u00e4r", "m\u00b3/h")]
        public double? VolumenstromSekundär { get; set; }

        /// <summary>
        /// Unlike the other numeric fields here, its display name attribute gives no unit.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "kA-Wert (gemessen)")]
        public double? KaWert { get; set; }
    }
}
