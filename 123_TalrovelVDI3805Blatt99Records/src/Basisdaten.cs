/*
 * Defines three record classes for sheet 99: Basisdaten for record type 700, and two indexed
 * types, 710.01 and 710.02. The two indexed types give 700 as the last VdiRecord argument, the
 * same slot where Basisdaten gives 110. Each constructor passes the library, the raw text and the
 * record information straight to its base class, and each class adds typed, nullable properties.
 * VdiDisplayName gives every property a field number, a label and sometimes a unit, and Category
 * puts them all under "Satzdaten". The Description texts state the allowed values, but the
 * auto-property setters shown here accept any value.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt99.Records
{
    [VdiRecord(99, "700", "Basisdaten (700)", "110")]
    public class Basisdaten : Bauteildaten
    {
        /// <summary>
        /// The constructor only forwards its arguments to Bauteildaten, so none of the properties
        /// below is set in this class.
        /// </summary>
        public Basisdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(4, "Produktmerkmal")]
        [Description("Text zur Beschreibung")]
        public string Produktmerkmal { get; set; }

        /// <summary>
        /// Breite, Tiefe and Höhe are in millimetres and Masse is in kilograms. Each is nullable,
        /// so an empty field stays null instead of becoming 0.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Breite", "mm")]
        public double? Breite { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Tiefe", "mm")]
        public double? Tiefe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Höhe", "mm")]
        public double? Höhe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Masse", "kg")]
        public double? Masse { get; set; }

        /// <summary>
        /// The range 1 to 2147483647 runs from 1 up to int.MaxValue, so it fits the int type. Zero
        /// and negative numbers are outside the stated range.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Index Satzart 970 Geometriedaten")]
        [Description("1 bis 2147483647")]
        public int? IndexSatzart970Geometriedaten { get; set; }

        /// <summary>
        /// Returns Produktmerkmal when it has text. For example, "Typ A" returns "Typ A". When it
        /// is null or "", the call falls back to base.ToString().
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Produktmerkmal))
            {
                return Produktmerkmal;
            }
            return base.ToString();
        }
    }

    [VdiRecord(99, "710.01", "Anschlussdaten (710.01)", "700")]
    public class Anschlussdaten : Vdi3805RecordIndexed
    {
        public Anschlussdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Field numbering starts at 3 here, compared with 4 in Basisdaten.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Index Satzart 970.01 Anschlussdaten")]
        [Description("1…2147483647")]
        public int? IndexSatzart970 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Beschreibung Medium")]
        [Description("z. B. Wasser-Frostschutz")]
        public string BeschreibungMedium { get; set; }

        /// <summary>
        /// Medium holds a numeric code from 1 to 5 as an int, while Flussrichtung below holds a
        /// single letter as a string, so code that checks the two fields must compare different
        /// types.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Medium")]
        [Description("1 = fest; 2 = flüssig; 3 = gasförmig; 4 = elektrisch; 5 = mechanisch;")]
        public int? Medium { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Flussrichtung")]
        [Description("'E' = Eingang; 'A' = Ausgang; 'U' = unbestimmt")]
        public string Flussrichtung { get; set; }

        /// <summary>
        /// This is stored as an int rather than a bool. Only 0 and 1 are listed as values, and null
        /// means the field was empty.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(7, "Lineare Interpolation von Zwischenwerten")]
        [Description("0 = nein; 1 = ja")]
        public int? LineareInterpolationVonZwischenwerten { get; set; }
    }

    [VdiRecord(99, "710.02", "Betriebspunkte (710.02)", "700")]
    public class Betriebspunkte : Vdi3805RecordIndexed
    {
        public Betriebspunkte(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Massenstrom and Volumenstrom are alternatives. Their descriptions say one is left empty
        /// when the other is given, so a reader has to check both for null.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Massenstrom", "kg/s")]
        [Description("> 0; leer, wenn Volumenstrom gegeben")]
        public double? Massenstrom { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Volumenstrom", "m3/h")]
        [Description("> 0; leer, wenn Massenstrom gegeben")]
        public double? Volumenstrom { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Temperatur", "°C")]
        [Description("> –273,15")]
        public double? Temperatur { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Statischer Druck", "Pa")]
        [Description("≥ 0")]
        public double? StatischerDruck { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Relative Feuchte", "%")]
        [Description("bei gasförmigen Medien ≥ 0; ≤ 100")]
        public double? RelativeFeuchte { get; set; }

        /// <summary>
        /// The sign carries the direction. For example, +1500 means 1500 W taken in, -1500 means
        /// 1500 W given off, and 0 means no power.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(8, "Leistung", "W")]
        [Description("> 0 = Leistungsaufnahme < 0 = Leistungsabgabe; = 0 keine Leistung")]
        public double? Leistung { get; set; }

        /// <summary>
        /// Stromart is a code, 1 for AC and 2 for DC. It is an int, like Phasen, while the measured
        /// electrical values are doubles.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Stromart")]
        [Description("1 = AC; 2 = DC")]
        public int? Stromart { get; set; }
        
        [Category("Satzdaten"), VdiDisplayName(10, "Spannung", "V")]
        [Description("≥ 0")]
        public double? Spannung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Strom", "A")]
        [Description("≥ 0")]
        public double? Strom { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "Frequenz", "Hz")]
        [Description("≥ 0")]
        public double? Frequenz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(13, "Phasen")]
        [Description("≥ 0")]
        public int? Phasen { get; set; }

        /// <summary>
        /// Eight octave bands take field numbers 14 to 21 in order. Each band is double the
        /// frequency of the one before: 63, 125, 250, 500, 1000, 2000, 4000 and 8000 Hz.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(14, "Schallleistungspegel bei 63 Hz", "dB")]
        [Description("Oktavwert ≥ 0")]
        public double? SchallleistungspegelBei63Hz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(15, "Schallleistungspegel bei 125 Hz", "dB")]
        [Description("Oktavwert ≥ 0")]
        public double? SchallleistungspegelBei125Hz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(16, "Schallleistungspegel bei 250 Hz", "dB")]
        [Description("Oktavwert ≥ 0")]
        public double? SchallleistungspegelBei250Hz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(17, "Schallleistungspegel bei 500 Hz", "dB")]
        [Description("Oktavwert≥ 0")]
        public double? SchallleistungspegelBei500Hz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(18, "Schallleistungspegel bei 1000 Hz", "dB")]
        [Description("Oktavwert ≥ 0")]
        public double? SchallleistungspegelBei1000Hz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(19, "Schallleistungspegel bei 2000 Hz", "dB")]
        [Description("Oktavwert ≥ 0")]
        public double? SchallleistungspegelBei2000Hz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(20, "Schallleistungspegel bei 4000 Hz", "dB")]
        [Description("Oktavwert ≥ 0")]
        public double? SchallleistungspegelBei4000Hz { get; set; }

        /// <summary>
        /// The highest field number in this class is 21.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(21, "Schallleistungspegel bei 8000 Hz", "dB")]
        [Description("Oktavwert ≥ 0")]
        public double? SchallleistungspegelBei8000Hz { get; set; }
    }
}
