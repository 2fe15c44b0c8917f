/*
 * Models a room-type geometry record of sheet 1. One class serves four record ids, 970.11 to
 * 970.14, all under parent 970. Each property is annotated for display with category "Satzdaten",
 * an indexed name (indexes 3 to 24 in order) and a unit or hint text. The constructor hands the
 * library, raw line and record information to the indexed base record, and ParentRecord exposes
 * the base parent as a geometry record.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// AllowMultiple lets these four attributes bind the same class to four ids; Required, Unique
    /// and IsStartIndex stay at their false defaults.
    /// </summary>
    [VdiRecord(1, "970.11", "Produktraum (970.11)", "970")]
    [VdiRecord(1, "970.12", "Bedienraum (970.12)", "970")]
    [VdiRecord(1, "970.13", "Einbringraum (970.13)", "970")]
    [VdiRecord(1, "970.14", "Montageraum (970.14)", "970")]
    public class Raum : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Does nothing beyond the base constructor.
        /// </summary>
        public Raum(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {

        }

        [Browsable(false)]
        public new AllgemeineGeometriedaten ParentRecord => base.ParentRecord as AllgemeineGeometriedaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Kennung: Gestalt/Hilfsbaustein", false), Description("G: Gestaltbaustein; H: Hilfsbaustein; D:Definitionsbaustein")]
        public string Kennung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Bausteinform", false), Description("(siehe VDI 3805 Blatt 1 Abschnitt 5.2.2.14.6) z.B. QUAD, ZYLI, KEGL, DREI")]
        public string Bausteinform { get; set; }

        /// <summary>
        /// Nullable so that a coordinate can be absent rather than forced to zero.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Position X", false), Description("mm")]
        public double? PositionX { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Position Y", false), Description("mm")]
        public double? PositionY { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Position Z", false), Description("mm")]
        public double? PositionZ { get; set; }

        /// <summary>
        /// X1, Y1 and Z1 form a unit vector for the local x-axis; the example (0, 0.7071068,
        /// 0.7071068) has length 1 because 0.7071068² ≈ 0.5 twice.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(8, "X1 = X-Anteil der lokalen x-Achse", false), Description("normiert: z.B. 0.")]
        public double? X1 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Y1 = Y-Anteil der lokalen x-Achse", false), Description("normiert: z.B. 0.7071068")]
        public double? Y1 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Z1 = ZAnteil der lokalen x-Achse", false), Description("normiert: z.B. 0.7071068")]
        public double? Z1 { get; set; }

        /// <summary>
        /// X2, Y2 and Z2 form the local y-axis in the same way, for example (0, 1, 0).
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(11, "X2 = X-Anteil der lokalen y-Achse", false), Description("normiert: z.B. 0.")]
        public double? X2 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "Y2 = Y-Anteil der lokalen y-Achse", false), Description("normiert: z.B. 1.")]
        public double? Y2 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(13, "Z2 = Z-Anteil der lokalen y-Achse", false), Description("normiert: z.B. 0.")]
        public double? Z2 { get; set; }

        /// <summary>
        /// Parameter1 to Parameter10 are millimetre values whose meaning depends on the
        /// Bausteinform.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(14, "Parameter 1", false), Description("mm (je Baustein)")]
        public double? Parameter1 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(15, "Parameter 2", false), Description("mm (je Baustein)")]
        public double? Parameter2 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(16, "Parameter 3", false), Description("mm (je Baustein)")]
        public double? Parameter3 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(17, "Parameter 4", false), Description("mm (je Baustein)")]
        public double? Parameter4 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(18, "Parameter 5", false), Description("mm (je Baustein)")]
        public double? Parameter5 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(19, "Parameter 6", false), Description("mm (je Baustein)")]
        public double? Parameter6 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(20, "Parameter 7", false), Description("mm (je Baustein)")]
        public double? Parameter7 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(21, "Parameter 8", false), Description("mm (je Baustein)")]
        public double? Parameter8 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(22, "Parameter 9", false), Description("mm (je Baustein)")]
        public double? Parameter9 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(23, "Parameter 10", false), Description("mm (je Baustein)")]
        public double? Parameter10 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(24, "Index Materialdatensatz Satzart 970.04", false), Description("z.B. 36 für Materialdatensatz mit Index 36")]
        public Records.RecordLinks.RecordLink Index970_04 { get; set; }
    }
}
