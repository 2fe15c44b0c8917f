/*
 * Models record 710.16, transport or installation dimensions for an Ablaufdaten (710.01) parent.
 * The constructor forwards to Vdi3805RecordIndexed, and the properties hold fields 3 to 8: lengths
 * in millimetres and net mass in kilograms.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.16", "Einbringmaße (710.16)", "710.01", false, false)]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        public Einbringmaße(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Browsable(false)]
        public Ablaufdaten ParentRecord => base.ParentRecord as Ablaufdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Art der Maße")]
        [Description("1 = Einbringmaße, 2 = Aufstellmaße, 3 = Kippmaß (nur Höhe)")]
        public int? ArtDerMaße { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Länge", "mm")]
        public double? Länge { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Breite", "mm")]
        public double? Breite { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Höhe", "mm")]
        public double? Höhe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Masse (netto)", "kg")]
        public double? Masse { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Beschreibung")]
        public string Beschreibung { get; set; }
    }
}
