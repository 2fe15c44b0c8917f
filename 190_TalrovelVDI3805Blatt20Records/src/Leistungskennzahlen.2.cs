/*
 * Represents one performance-figure record of sheet 20 as typed properties on an indexed record,
 * with a ParentRecord typed as Kenngrößen. Fields 3 to 8 follow declaration order, and the Lfd.
 * Nr. references in the descriptions point at those numbers.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Encoders;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.07", "Leistungskennzahlen (710.07)", "700", false, false)]
    public class Leistungskennzahlen : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public Kenngrößen ParentRecord { get; }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "ThetaVK", "°C", false)]
        public double? ThetaVK { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "ThetaBW", "°C", false)]
        public double? ThetaBW { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Leistungskennzahl NL", false)]
        [Description("DIN 4708-3 bezogen auf Lfd. Nr. 3")]
        public double? LeistungskennzahlNl { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Dauerleistung maximal", "kW", false)]
        [Description("bezogen auf Lfd. Nr. 3 und Nr. 4")]
        public double? DauerleistungMaximal { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Druckverlust bei Dauerleistung", "mbar", false)]
        public double? DruckverlustBeiDauerleistung { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Volumenstrom", "m³/h", false)]
        public double? Volumenstrom { get; set; }
    }
}
