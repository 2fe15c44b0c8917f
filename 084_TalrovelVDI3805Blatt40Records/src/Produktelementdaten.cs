/*
 * Holds record 700 of sheet 40, the product element data, whose key the 710.xx records name as
 * their fourth VdiRecord argument. It extends Bauteildaten with separator-specific fields, and
 * only fields 4, 5, 6, 10, 13, 14 and 17 get properties in this class. ToString prefers the
 * product name, so a record with a name is shown by that name.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "700", "Produktelementdaten (700)", "110", true)]
    public class Produktelementdaten : Bauteildaten
    {
        public Produktelementdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [VdiDisplayName(4, "Produktname")]
        [Category("Satzdaten")]
        public string Produktname { get; set; }

        [VdiDisplayName(5, "Nenngröße NS")]
        [Category("Satzdaten")]
        public double? NenngrößeNs { get; set; }

        [VdiDisplayName(6, "Schlammfanginhalt", "Liter")]
        [Category("Satzdaten")]
        [Description("nach EN 1825-1")]
        public double? Schlammfanginhalt { get; set; }

        [VdiDisplayName(10, "Abmessung Bauhöhe außen Abscheider, incl. Schachtaufbauten (gilt für Freiaufstel-lung)", "mm")]
        [Category("Satzdaten")]
        [Description("Unbesetzt, falls nicht zutreffend")]
        public double? AbmessungBauhöheAußenAbscheider { get; set; }

        [VdiDisplayName(13, "Höhendifferenz von Zulauf- bis Ablaufsohle", "mm")]
        [Category("Satzdaten")]
        public double? HöhendifferenzVonZulauf { get; set; }

        /// <summary>
        /// An integer where 0 means no value given, so 0 differs both from a stated level and from
        /// null.
        /// </summary>
        [VdiDisplayName(14, "Max. Grundwasserstand (vom Behältersohle gemessen)")]
        [Category("Satzdaten")]
        [Description("0 = ohne Angabe")]
        public int? Max { get; set; }

        [VdiDisplayName(17, "Zulaufhöhe (Abstand zwischen Rohrsohle und Aufstellfläche)", "mm")]
        [Category("Satzdaten")]
        [Description("Anmerkung:")]
        public double? Zulaufhöhe { get; set; }

        public override string ToString()
        {
            // IsNullOrEmpty sends both null and an empty name to the base text, but a name made of
            // a single space is not empty and is returned as it is.
            if (!string.IsNullOrEmpty(Produktname))
            {
                return Produktname;
            }
            return base.ToString();
        }
    }
}
