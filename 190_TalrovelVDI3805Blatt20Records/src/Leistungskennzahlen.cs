/*
 * Holds one 710.07 record of performance figures below a Kenngrößen parent. The later fields are
 * stated for the temperatures at fields 3 and 4, and the constructor only forwards to
 * Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.07", "Leistungskennzahlen (710.07)", "700")]
    public class Leistungskennzahlen : Vdi3805RecordIndexed
    {
        public Leistungskennzahlen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Null if the parent is absent or is not a Kenngrößen.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "ThetaVK", "\u00b0C")]
        public double? ThetaVK { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "ThetaBW", "\u00b0C")]
        public double? ThetaBW { get; set; }

        /// <summary>
        /// The DIN 4708-3 figure is stated for ThetaVK at field 3, so two records with different
        /// ThetaVK values are not directly comparable.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Leistungskennzahl NL")]
        [Description("DIN 4708-3 bezogen auf Lfd. Nr. 3")]
        public double? LeistungskennzahlNl { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Dauerleistung maximal", "kW")]
        [Description("bezogen auf Lfd. Nr. 3 und Nr. 4")]
        public double? DauerleistungMaximal { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Druckverlust bei Dauerleistung", unit: "mbar")]
        public double? DruckverlustBeiDauerleistung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Volumenstrom", "m\u00b3/h")]
        public double? Volumenstrom { get; set; }
    }
}
