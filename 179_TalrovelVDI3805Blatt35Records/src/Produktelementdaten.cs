/*
 * Holds the product element record (700) of sheet 35. It builds on the common component-data
 * record and adds dimensions, volume flow, mass, leakage classes and a unit setting as nullable
 * Satzdaten properties. The drive-and-control and geometry cross-reference records use this type
 * as their typed parent.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt35.Records
{
    [VdiRecord(35, "700", "Produktelementdaten (700)", "110", true)]
    public class Produktelementdaten : Bauteildaten
    {
        public Produktelementdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation): base(vdi3805Library, originalData, recordInformation) {} 

        [Category("Satzdaten")]
        public double? Höhe { get; set; }

        [Category("Satzdaten")]
        public double? Breite { get; set; }

        [Category("Satzdaten")]
        public double? Länge { get; set; }

        [Category("Satzdaten")]
        public double? Durchmesser { get; set; }

        [Category("Satzdaten")]
        public double? Eintrittsquerschnitt { get; set; }

        [Category("Satzdaten")]
        public double? Austrittsquerschnitt { get; set; }

        /// <summary>
        /// Described as the maximum volume flow; it is the 100 % base for the percentage ranges on
        /// the drive-and-control record.
        /// </summary>
        [Category("Satzdaten")]
        [Description("maximaler Volumenstrom")]
        public double? Nennvolumenstrom { get; set; }

        [Category("Satzdaten")]
        public double? Masse { get; set; }

        [Category("Satzdaten")]
        [Description("interner Wert der Messeinrichtung, nur relevant für die Regelung")]
        public double? ZetaWertDifferenzdruckSensor { get; set; }

        /// <summary>
        /// Leakage classes are kept as free text, so this record does not check the class value.
        /// </summary>
        [Category("Satzdaten")]
        [Description("gemäß EN 1751")]
        public string KlasseDerKlappenleckage { get; set; }

        [Category("Satzdaten")]
        [Description("gemäß EN 1751")]
        public string KlasseDerGehäuseleckage { get; set; }

        [Category("Satzdaten")]
        public string EinheitEinstellungSatzart710_02 { get; set; }

    }


}
