/*
 * Holds installation or tilt measurements, record type 710.13 with 700, as nullable fields; the
 * constructor forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Einbringmaße (710.13)
    /// </summary>
    [VdiRecord(45, "710.13", "Einbringmaße (710.13)", "700", false, false)]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        public Einbringmaße(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region Properties

        /// <summary>
        /// Selects how Länge, Breite and Höhe are read; with code 3 (Kippmaß) the Description names
        /// only the height.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Art der Maße")]
        [Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaß (nur Höhe)")]
        public int? ArtDerMaße { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Länge", "mm")]
        public double? Länge { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Breite", "mm")]
        public double? Breite { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Höhe", "mm")]
        public double? Höhe { get; set; }

        /// <summary>
        /// Net mass in kg, the one measurement here that is not in mm.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Masse (netto)", "kg")]
        public double? Masse { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Beschreibung")]
        public string? Beschreibung { get; set; }

        #endregion
    }
}
