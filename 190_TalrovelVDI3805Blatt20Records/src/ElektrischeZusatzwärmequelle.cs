/*
 * Describes an electric auxiliary heat source fitted in a storage tank (record 710.04) as nullable
 * properties below a Kenngrößen parent. The constructor passes its arguments straight to
 * Vdi3805RecordIndexed and does no parsing itself. Some fields depend on others: the length at
 * field 5 only applies for one orientation coded at field 4.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.04", "Elektrische Zusatzw\u00e4rmequelle (710.04)", "700")]
    public class ElektrischeZusatzwärmequelle : Vdi3805RecordIndexed
    {
        public ElektrischeZusatzwärmequelle(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The as cast returns null rather than throwing when the parent is not a Kenngrößen.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        /// <summary>
        /// The reference point changes with orientation: a horizontal heater is measured from floor
        /// level, and a vertical one from the top of the water space.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Einbauhöhe im Speicher", unit: "mm")]
        [Description("gemessen ab Aufstellniveau/Fußboden für horizontale Ausrichtung und Oberkante Wasserraum für vertikale Ausrichtung")]
        public double? EinbauhöheImSpeicher { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Ausrichtung der Zusatzw\u00e4rmequelle")]
        [Description("1 = horizontal; 2 = vertikal")]
        public double? AusrichtungDerZusatzwärmequelle { get; set; }

        /// <summary>
        /// Only meaningful when AusrichtungDerZusatzwärmequelle holds 2, meaning vertical. For 1
        /// (horizontal) it has no stated meaning.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "L\u00e4nge der Zusatzw\u00e4rmequelle", unit: "mm")]
        [Description("nur bei Pos. 4 = 2")]
        public double? LängeDerZusatzwärmequelle { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Elektrische Anschlussleistung", unit: "kW")]
        [Description("Maximale Leistung")]
        public double? ElektrischeAnschlussleistung { get; set; }

        /// <summary>
        /// A share of the total hot-water heat demand, so 25 means this source covers a quarter of
        /// that demand.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Anteil des Warmwasserw\u00e4rmebedarfs, der durch die Zusatzw\u00e4rmequelle gedeckt wird", "%")]
        [Description("in Bezug auf den Gesamt Warmwasserw\u00e4rmebedarf")]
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
