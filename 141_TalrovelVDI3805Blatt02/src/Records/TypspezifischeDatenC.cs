/*
 * Holds the fields of a type 710.03 record under an ArmaturenGrunddaten parent. These are a kv
 * value with its step width, a P deviation, Einstellung C as text, number and step width, and a
 * maximum flow. The parent's EinheitEinstellungC (field 16) names the unit of Einstellung C. The
 * properties only store values, so ranges such as 0,001 to 999 999 from the descriptions are not
 * checked in this class.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt02.Records
{
    /// <summary>
    /// Record type "710.03", tied to a "700" parent in the same way as 710.01 and 710.02.
    /// </summary>
    [VdiRecord(2, "710.03", "Daten C/P - Abweichungen (710.03)", "700", false, false)]
    public class TypspezifischeDatenC : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenC(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Hidden from the grid; it shadows the base ParentRecord with a typed ArmaturenGrunddaten
        /// view.
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            // Yields null, not an exception, when the parent is absent or of another record type,
            // so guard before use.
            get { return base.ParentRecord as ArmaturenGrunddaten; }
        }

        #region Satzdaten : kurze Beschreibung

        /// <summary>
        /// 0,001 bis 999 999
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Kv-Wert", "m³/h", false)]
        [Description("0,001 bis 999 999")]
        public double? KvWert { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Schrittweite Kv-Wert", "m³/h", false)]
        public double? SchritteKvWert { get; set; }

        /// <summary>
        /// 0,001 bis 999 999
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "P-Abweichung", "hPa", false)]
        public double? Pabweichung { get; set; }

        /// <summary>
        /// z.B. Offen, N
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Einstellung C (alphanumerisch)", false)]
        [Description("z.B. Offen, N")]
        public string EinstellungAlphanumerisch { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Einstellung C (numerisch)", false)]
        public double? EinstellungNumerisch { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Schrittweite der Einstellung C", false)]
        public double? SchritteEinstellung { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Maximaler Volumenstrom (Qmax)", "m³/h", false)]
        public double? MaximalerVolumenstrom { get; set; }
        #endregion
    }
}
