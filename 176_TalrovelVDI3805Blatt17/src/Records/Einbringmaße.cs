/*
 * Holds one indexed record of handling dimensions under a VentilGrunddaten parent: a kind code,
 * three lengths in millimetres, a text and a net mass in kilograms. Each field is nullable, so an
 * unset field stays null rather than zero.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Utils;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.12", "Einbringmaße (710.12)", "700", false)]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public VentilGrunddaten ParentRecord { get; }

        /// <summary>
        /// The Description lists codes 1, 2 and 3, where 3 gives only a height; the setter accepts
        /// any int, so callers must keep to those codes.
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

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Beschreibung")]
        public string Beschreibung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Masse (netto)", "kg")]
        public double? Masse { get; set; }
    }
}
