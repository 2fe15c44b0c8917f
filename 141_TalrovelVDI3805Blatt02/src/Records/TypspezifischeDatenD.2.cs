/*
 * Describes record 710.04, an indexed record under an ArmaturenGrunddaten parent. It holds a
 * target flow, setting D in text and numeric form with its step width, and the differential
 * pressure across the valve.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.04", "Daten D/Sollwerte(Q) (710.04)", "700")]
    public class TypspezifischeDatenD : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
    {
        /// <summary>
        /// Null if Parent is of another type, because of the as cast.
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord => Parent as ArmaturenGrunddaten;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Sollwert (Q)", "m³/h")]
        [Description("0,001 bis 999 999")]
        public double? Sollwert { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Einstellung D (alphanumerisch)")]
        [Description("z.B. Offen, N")]
        public string EinstellungAlphanumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Einstellung D (numerisch)")]
        public double? EinstellungNumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Schrittweite der Einstellung D")]
        public double? SchritteEinstellung { get; set; }

        /// <summary>
        /// Stored in hPa, whereas the flow here uses m³/h. Since 1 hPa is 100 Pa, 50 hPa is 5000
        /// Pa.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Wirkdruck (dp Drosseldruck)", "hPa")]
        [Description("Druckdifferenz (Druckabfall) über dem Ventil")]
        public double? Wirkdruck { get; set; }
    }
}
