/*
 * Maps record 710.03 of sheet 40, the sludge trap, onto nullable properties: name, sludge volume,
 * heights, groundwater level, equipment flags and codes, maximum sludge layer and net mass.
 * Several fields repeat ones in Produktelementdaten under other running numbers; for example
 * Zulaufhöhe is field 15 here but field 17 there, so numbers must be read from this class. The
 * constructor only forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.03", "Schlammfang(710.03)", "700")]
    public class Schlammfang : Vdi3805RecordIndexed
    {
        public Schlammfang(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [VdiDisplayName(3, "Produktname")]
        [Category("Satzdaten")]
        public string Produktname { get; set; }

        [VdiDisplayName(4, "Schlammfanginhalt", "Liter")]
        [Category("Satzdaten")]
        public double? Schlammfanginhalt { get; set; }

        [VdiDisplayName(11, "Höhendifferenz von Zulauf- bis Ablaufsohle", "mm")]
        [Category("Satzdaten")]
        public double? HöhendifferenzVonZulauf { get; set; }

        /// <summary>
        /// 0 means no value given, which is distinct from a null, empty field.
        /// </summary>
        [VdiDisplayName(12, "Max. Grundwasserstand (vom Behältersohle gemessen)")]
        [Category("Satzdaten")]
        [Description("0 = ohne Angabe")]
        public int? Max { get; set; }

        [VdiDisplayName(15, "Zulaufhöhe (Abstand zwischen Rohrsohle und Aufstellfläche)", "mm")]
        [Category("Satzdaten")]
        [Description("Anmerkung:")]
        public double? Zulaufhöhe { get; set; }

        [VdiDisplayName(16, "Schauglas für den abgeschiedenen Schlamm vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? SchauglasFürDenAbgeschiedenenSchlammVorhanden { get; set; }

        /// <summary>
        /// 1 = suction connection, 2 = manually controlled pump, 3 = automatically controlled pump,
        /// the same codes as field 6 of both separator equipment records.
        /// </summary>
        [VdiDisplayName(17, "Entleerungseinrichtung")]
        [Category("Satzdaten")]
        [Description("1 = Sauganschluss, 2 = manuell gesteuerte Entlee-rungspumpe, 3 = automatisch gesteuerte Entleerungspumpe")]
        public int? Entleerungseinrichtung { get; set; }

        [VdiDisplayName(18, "Absperreinrichtung (zur Wartung für Entsorgungspumpe) vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Absperreinrichtung { get; set; }

        [VdiDisplayName(19, "Max. Schlammschichtdicke", "mm")]
        [Category("Satzdaten")]
        [Description("nach EN 1825-1")]
        public double? MaxSchlammschichtdicke { get; set; }

        /// <summary>
        /// Net mass in kilograms; null stands for no value.
        /// </summary>
        [VdiDisplayName(20, "Masse (netto)", "kg")]
        [Category("Satzdaten")]
        public double? Masse { get; set; }
    }
}
