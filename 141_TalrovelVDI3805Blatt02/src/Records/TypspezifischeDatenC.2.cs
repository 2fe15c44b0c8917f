/*
 * Describes record 710.03, an indexed record under an ArmaturenGrunddaten parent. It holds a Kv
 * value with its step width, a P deviation, setting C in text and numeric form with its step, and
 * a maximum volume flow.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.03", "Daten C/P - Abweichungen (710.03)", "700")]
    public class TypspezifischeDatenC : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord => Parent as ArmaturenGrunddaten;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Kv-Wert", "m³/h")]
        [Description("0,001 bis 999 999")]
        public double? KvWert { get; set; }

        /// <summary>
        /// Step between adjacent Kv values, also in m³/h; for example, steps of 0,5 starting from
        /// 1,0 give 1,0, then 1,5, then 2,0.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Schrittweite Kv-Wert", "m³/h")]
        public double? SchritteKvWert { get; set; }

        /// <summary>
        /// Pressure deviation in hPa, where 1 hPa is 100 Pa.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "P-Abweichung", "hPa")]
        public double? Pabweichung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Einstellung C (alphanumerisch)")]
        [Description("z.B. Offen, N")]
        public string EinstellungAlphanumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Einstellung C (numerisch)")]
        public double? EinstellungNumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Schrittweite der Einstellung C")]
        public double? SchritteEinstellung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Maximaler Volumenstrom (Qmax)", "m³/h")]
        public double? MaximalerVolumenstrom { get; set; }
    }
}
