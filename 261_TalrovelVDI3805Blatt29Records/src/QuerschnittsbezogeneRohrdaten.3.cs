/*
 * Holds the cross-section-related pipe record 710.01 of sheet 29. Its own parent type is
 * Produktelemetdaten, and records 710.11 and 710.12 name this record as their parent. Its nullable
 * properties, numbered 3 to 21 for display, hold nominal size and pressure as text, dimensions,
 * bending limits, pressure and temperature limits and surface values. ToString joins a subset of
 * them into one line.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "710.01", "Querschnittsbezogene Rohrdaten (710.01)", "700")]
    public class QuerschnittsbezogeneRohrdaten : Vdi3805RecordIndexed
    {
        #region Parent

        /// <summary>
        /// Read-only to callers because it has no setter.
        /// </summary>
        [Browsable(false)]
        public Produktelemetdaten ParentRecord { get; }

        #endregion

        /// <summary>
        /// Kept as text rather than a number, so a value such as '15' is stored and shown exactly
        /// as given.
        /// </summary>
        [VdiDisplayName(3, "Nennmaß")]
        [Description("z.B. '15'")]
        [Category("Satzdaten")]
        public string Nennmaß { get; set; }
        [VdiDisplayName(4, "Nenndruck")]
        [Description("z.B. '16'")]
        [Category("Satzdaten")]
        public string Nenndruck { get; set; }
        [VdiDisplayName(5, "Wanddicke")]
        [Category("Satzdaten")]
        public Double? Wanddicke { get; set; }
        /// <summary>
        /// Round sections fill Außendurchmesser, while non-round ones use AussenHöhe and
        /// AussenBreite instead. The class does not enforce that only one of these is set.
        /// </summary>
        [VdiDisplayName(6, "Außendurchmesser Rohr")]
        [Description("Bei runden Querschnitten sonst leer")]
        [Category("Satzdaten")]
        public Double? Außendurchmesser { get; set; }
        [VdiDisplayName(7, "min. Biegeradius mit Biegekern")]
        [Description("leer, falls nicht biegbar")]
        [Category("Satzdaten")]
        public Double? BiegeradiusMitKern { get; set; }
        [VdiDisplayName(8, "min. Biegeradius sonst")]
        [Description("leer, falls nicht biegbar")]
        [Category("Satzdaten")]
        public Double? BiegeradiusSonst { get; set; }
        [VdiDisplayName(9, "min. Biegeschenkel")]
        [Description("systembedingter Minimalabstand zwischen zwei Bögen - gegebenen falls 0. - leer falls nicht biegbar")]
        [Category("Satzdaten")]
        public Double? Biegeschenkel { get; set; }
        /// <summary>
        /// The three pressure limits are offsets from normal pressure, not absolute values. Each
        /// value is stored as given, without a range check.
        /// </summary>
        [VdiDisplayName(10, "max. zul. Überdruck")]
        [Description(">0, auf den Normaldruck zu addieren")]
        [Category("Satzdaten")]
        public Double? MaxÜberdruck { get; set; }
        [VdiDisplayName(11, "max. zul. Unterdruck")]
        [Description(">0, vom Normaldruck zu abzuziehen")]
        [Category("Satzdaten")]
        public Double? MaxUnterdruck { get; set; }
        [VdiDisplayName(12, "max. zul. Dauer-Betriebsdruck")]
        [Description(">0, auf den Normaldruck zu addieren")]
        [Category("Satzdaten")]
        public Double? MaxBetriebsdruck { get; set; }
        [VdiDisplayName(13, "min. zul. Dauer-Betriebstemperatur")]
        [Category("Satzdaten")]
        public Double? MinBetriebstemperatur { get; set; }
        [VdiDisplayName(14, "max. zul. Dauer-Betriebstemperatur")]
        [Category("Satzdaten")]
        public Double? MaxBetriebstemperatur { get; set; }
        [VdiDisplayName(15, "min. zul. Dauer-Außentemperatur")]
        [Category("Satzdaten")]
        public Double? MinAußentemperatur { get; set; }
        [VdiDisplayName(16, "max. zul. Dauer-Außentemperatur")]
        [Category("Satzdaten")]
        public Double? MaxAußentemperatur { get; set; }
        [VdiDisplayName(17, "Wärmeausdehnungskoeffizient Rohr")]
        [Category("Satzdaten")]
        public double? Wärmeausdehnungskoeffizient { get; set; }
        [VdiDisplayName(18, "Druckfestigkeit der äußeren Schicht")]
        [Category("Satzdaten")]
        public double? Druckfestigkeit { get; set; }
        [VdiDisplayName(19, "Emissionsgrad der äußeren Oberfläche")]
        [Category("Satzdaten")]
        public double? Emissionsgrad { get; set; }
        [VdiDisplayName(20, "Außenhöhe des Rohres")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [Category("Satzdaten")]
        public double? AussenHöhe { get; set; }
        [VdiDisplayName(21, "Außenbreite des Rohres")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [Category("Satzdaten")]
        public double? AussenBreite { get; set; }

        /// <summary>
        /// Joins seven values with " - " in a fixed order that differs from the display numbering.
        /// Nulls print as empty text, and numbers are formatted in the current culture. For
        /// example, Nennmaß "15", Nenndruck "16", Außendurchmesser 18, Wanddicke 1.5 and all others
        /// null give "15 - 16 - 18 - 1,5 -  -  - " under a German culture.
        /// </summary>
        public override string ToString()
        {
            return $"{Nennmaß} - {Nenndruck} - {Außendurchmesser} - {Wanddicke} - {AussenBreite} - {AussenHöhe} - {MaxBetriebstemperatur}";
        }
        /// <summary>
        /// No icon is supplied for this record type.
        /// </summary>
        public override ImageSource Image => null;
    }
}
