/*
 * Describes one dimension record of sheet 4, keyed "710.03", whose "700" argument matches the key
 * Produktelementdaten declares. It holds a measurement kind, three lengths in millimetres, a net
 * mass and a free-text unit name, each nullable so that a field can stay empty.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt04.Records
{
    [VdiRecord(4, "710.03", "Abmessungen (710.03)", "700", true)]
    public class Abmessungen: Vdi3805RecordIndexed
    {
        /// <summary>
        /// Adds no work of its own; the library, raw text and record information go straight to the
        /// indexed base record.
        /// </summary>
        public Abmessungen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Code 3 measures height only, so Länge and Breite may have no value for it.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Art der Maße")]
        [Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaß (nur Höhe)")]
        public int? ArtDerMaße { get; set; }
        [Category("Satzdaten"), VdiDisplayName(4, "Länge", "mm")]
        public double? Länge { get; set; }
        [Category("Satzdaten"), VdiDisplayName(5, "Breite", "mm")]
        public double? Breite { get; set; }
        [Category("Satzdaten"), VdiDisplayName(6, "Höhe", "mm")]
        public double? Höhe { get; set; }
        [Category("Satzdaten"), VdiDisplayName(7, "Masse (netto)", "kg")]
        public double? Masse { get; set; }
        [Category("Satzdaten"), VdiDisplayName(8, "Beschreibung der Einheit")]
        [Description("z.B. Pumpe, Schaltschrank, Frequenzumrichter")]
        public string BeschreibungDerEinheit { get; set; }
    }
}
