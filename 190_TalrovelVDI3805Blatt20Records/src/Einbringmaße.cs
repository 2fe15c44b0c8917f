/*
 * Holds one 710.11 record with the dimensions of a unit below its Kenngrößen parent, as nullable
 * millimetre values plus a free text. The constructor only forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.11", "Einbringma\u00dfe (710.11)", "700")]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        public Einbringmaße(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Null when the parent is absent or of another type, because of the as cast.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        /// <summary>
        /// Decides how the three lengths below are read: 1 means they are dimensions for bringing
        /// the unit in, and 2 means dimensions for setting it up.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Art der Ma\u00dfe")]
        [Description("1 = Einbringma\u00dfe; 2 = Aufstellma\u00dfe")]
        public int? ArtDerMaße { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "L\u00e4nge", unit: "mm")]
        public double? Länge { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Breite", unit: "mm")]
        public double? Breite { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "H\u00f6he", unit: "mm")]
        public double? Höhe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Beschreibung")]
        public string Beschreibung { get; set; }
    }
}
