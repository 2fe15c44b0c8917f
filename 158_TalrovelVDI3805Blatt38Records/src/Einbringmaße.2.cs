/*
 * Holds dimension and net-mass data for one drain record; the parent Ablaufdaten is found on each
 * read as the record whose Id equals IdPredecessor, matching the "710.01" parent code in the
 * attribute.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.16", "Einbringmaße (710.16)", "710.01", false, false)]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public Ablaufdaten ParentRecord => FindParent<Ablaufdaten>(x => x.Id.Equals(IdPredecessor));

        /// <summary>
        /// One record carries one kind of measure chosen by this code; for code 3 only Höhe is
        /// described as meaningful.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Art der Maße", false)]
        [Description("1 = Einbringmaße, 2 = Aufstellmaße, 3 = Kippmaß (nur Höhe)")]
        public int? ArtDerMaße { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Länge", "mm", false)]
        public double? Länge { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Breite", "mm", false)]
        public double? Breite { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Höhe", "mm", false)]
        public double? Höhe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Masse (netto)", "kg", false)]
        public double? Masse { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Beschreibung", false)]
        public string Beschreibung { get; set; }

    }
}
