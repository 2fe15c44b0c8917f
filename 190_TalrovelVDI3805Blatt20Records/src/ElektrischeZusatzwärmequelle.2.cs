/*
 * Describes an electric auxiliary heat source record, code 710.04 of sheet 20, placed under a 700
 * record. Each nullable property holds one numbered position of the record, and null means that
 * position carries no value. The record does not keep its 700 parameters itself; it reaches them
 * through the shared parent container.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.04", "Elektrische Zusatzwärmequelle (710.04)", "700", false)]
    public class ElektrischeZusatzwärmequelle : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Looks up the record at index 1 in the parent container and types it as Kenngrößen. When
        /// Parent is null, the null-conditional yields null instead of throwing. The property is
        /// hidden from property grids.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => Parent?.GetRecordByIndex<Kenngrößen>(1);
        [Category("Satzdaten")]
        [Description("gemessen ab Aufstellniveau/Fußboden für horizontale Ausrichtung und Oberkante Wasserraum für vertikale Ausrichtung")]
        [VdiDisplayName(3, "Einbauhöhe im Speicher", "mm")]
        public double? EinbauhöheImSpeicher { get; set; }
        /// <summary>
        /// The type is double, although the described values are the codes 1 and 2, so callers
        /// compare against 1.0 or 2.0.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = horizontal; 2 = vertikal")]
        [VdiDisplayName(4, "Ausrichtung der Zusatzwärmequelle")]
        public double? AusrichtungDerZusatzwärmequelle { get; set; }
        /// <summary>
        /// Position 4 is the orientation above, so this length applies to the vertical case (value
        /// 2).
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Länge der Zusatzwärmequelle", "mm")]
        [Description("nur bei Pos. 4 = 2")]
        public double? LängeDerZusatzwärmequelle { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Elektrische Anschlussleistung", "kW")]
        [Description("Maximale Leistung")]
        public double? ElektrischeAnschlussleistung { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Anteil des Warmwasserwärmebedarfs, der durch die Zusatzwärmequelle gedeckt wird", "%")]
        [Description("in Bezug auf den Gesamt Warmwasserwärmebedarf")]
        public double? AnteilWarmwasserwärmebedarf { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Minimale Elektrische Anschlussleistung", "kW")]
        public double? MinimaleElektrischeAnschlussleistung { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Anzahl der Leistungsstufen")]
        public double? AnzahlDerLeistungsstufen { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(10, "beheizbares Speichervolumen des Heizstabs", "l")]
        public double? BeheizbaresSpeichervolumenDesHeizstabs { get; set; }
    }
}
