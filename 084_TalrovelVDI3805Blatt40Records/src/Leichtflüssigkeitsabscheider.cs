/*
 * Maps record 710.02 of sheet 40, the light liquid separator core values, onto nullable properties
 * numbered 3 to 9: a class code, volume, storage quantity and layer thickness per EN 858-1, and
 * codes for the automatic closure and the coalescence unit. The fourth VdiRecord argument, 700,
 * matches the key of Produktelementdaten, and the constructor only forwards to
 * Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.02", "Klasse (710.02)", "700")]
    public class Leichtflüssigkeitsabscheider : Vdi3805RecordIndexed
    {
        public Leichtflüssigkeitsabscheider(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [VdiDisplayName(3, "Klasse Leichtflüssigkeitsabscheider")]
        [Category("Satzdaten")]
        [Description("1 = Klasse I")]
        public int? KlasseLeichtflüssigkeitsabscheider { get; set; }

        [VdiDisplayName(4, "Abscheiderinhalt", "Liter")]
        [Category("Satzdaten")]
        [Description("nach EN 858 - 1")]
        public double? Abscheiderinhalt { get; set; }

        [VdiDisplayName(5, "Speichermenge an Leichtflüssigkeit", "Liter")]
        [Category("Satzdaten")]
        [Description("nach EN 858 - 1")]
        public double? SpeichermengeAnLeichtflüssigkeit { get; set; }

        [VdiDisplayName(6, "Schichtdicke der max. Speichermenge (Leichtflüssigkeit)", "mm")]
        [Category("Satzdaten")]
        [Description("nach EN 858 - 1")]
        public double? SchichtdickeDerMax { get; set; }

        [VdiDisplayName(7, "Anordnung der selbsttätigen Verschlusseinrichtung")]
        [Category("Satzdaten")]
        [Description("1 = am Ablauf")]
        public int? AnordnungDerSelbsttätigenVerschlusseinrichtung { get; set; }

        /// <summary>
        /// A code, not a density: 1 stands for a closure tared for light liquids up to 0.85 g/cm3,
        /// so the stored number is a choice rather than the density itself.
        /// </summary>
        [VdiDisplayName(8, "Selbsttätige Verschlusseinrichtung tariert für eine Dichte der Leichtflüssigkeit")]
        [Category("Satzdaten")]
        [Description("1 = bis 0,85 g/cm3")]
        public int? SelbsttätigeVerschlusseinrichtungTariertFürEineDichteDerLeichtflüssigkeit { get; set; }

        /// <summary>
        /// Uses 0 = without, 1 = with instead of no/yes, but it is read as the same kind of flag.
        /// </summary>
        [VdiDisplayName(9, "Koaleszenzeinrichtung vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = ohne, 1 = mit")]
        public int? KoaleszenzeinrichtungVorhanden { get; set; }
    }
}
