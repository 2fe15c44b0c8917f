/*
 * Models record 710.11, one pair of values: drain capacity in litres per second and the matching
 * water level difference in millimetres. It is a child of Ablaufdaten (710.01). The constructor
 * only forwards to Vdi3805RecordIndexed, and the two fields are numbered 3 and 4.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.11", "Ablaufleistung (710.11)", "710.01", false, false)]
    public class Ablaufleistung : Vdi3805RecordIndexed
    {
        public Ablaufleistung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Browsable(false)]
        public Ablaufdaten ParentRecord => base.ParentRecord as Ablaufdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Ablaufleistung", "l/s")]
        [Description("DIN EN 1253")]
        public double? AblaufLeistung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Wasserspiegeldifferenz (Anstauhöhe)", "mm")]
        [Description("DIN EN 1253")]
        public double? Wasserspiegeldifferenz { get; set; }
    }
}
