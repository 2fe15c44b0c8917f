/*
 * Stores one set of dimensions for a product under Grunddaten. A code says which kind of
 * dimensions the length, width and height describe.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        public Einbringmaße(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Grunddaten ParentRecord
        {
            get { return base.ParentRecord as Grunddaten; }
        }

        /// <summary>
        /// For code 3 only Höhe applies, yet nothing here clears or checks Länge and Breite, and
        /// any int is accepted.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaß (nur Höhe)")]
        public int? ArtDerMaße { get; set; }

        [Category("Satzdaten")]
        public double? Länge { get; set; }

        [Category("Satzdaten")]
        public double? Breite { get; set; }

        [Category("Satzdaten")]
        public double? Höhe { get; set; }

        [Category("Satzdaten")]
        public double? Masse { get; set; }

        [Category("Satzdaten")]
        public string Beschreibung { get; set; }
    }
}
