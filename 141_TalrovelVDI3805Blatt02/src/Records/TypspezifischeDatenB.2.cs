/*
 * Holds record 710.02, the type-specific data B of a valve. It stores a differential-pressure set
 * value in hPa and setting B in text and numeric form, with its step size. As with data A, the
 * parent property always returns null, and nullable fields keep empty values apart from zero.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.02", "Daten B/Sollwerte Δp (710.02)", "700", false, false)]
    public class TypspezifischeDatenB : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord => null;


        [VdiDisplayName(3, "Sollwert Δp", "hPa")]
        [Category("Satzdaten")]
        public double? SollWertDp { get; set; }

        [VdiDisplayName(4, "Einstellung B (alphanumerisch)")]
        [Description("z.B. Offen, N")]
        [Category("Satzdaten")]
        public string EinstellungAlphanumerisch { get; set; }

        [VdiDisplayName(5, "Einstellung B (numerisch)")]
        [Category("Satzdaten")]
        public double? EinstellungNumerisch { get; set; }

        [VdiDisplayName(6, "Schrittweite der Einstellung B")]
        [Category("Satzdaten")]
        public double? SchritteEinstellung { get; set; }
    }
}
