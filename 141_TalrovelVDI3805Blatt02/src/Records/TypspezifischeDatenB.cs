/*
 * Holds the fields of a type 710.02 record under an ArmaturenGrunddaten parent: a Δp setpoint,
 * plus Einstellung B as text, number and step width. The parent's EinheitEinstellungB (field 15)
 * names the unit of Einstellung B, and no described range is enforced here.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt02.Records
{
    /// <summary>
    /// Names the same parent type "700" as the other 710 records.
    /// </summary>
    [VdiRecord(2, "710.02", "Daten B/Sollwerte Δp (710.02)", "700", false, false)]
    public class TypspezifischeDatenB : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenB(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Hidden from the grid; it shadows the base ParentRecord with a typed view.
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            // Returns null rather than throwing when the parent is missing or is not an
            // ArmaturenGrunddaten.
            get { return base.ParentRecord as ArmaturenGrunddaten; }
        }

        #region Satzdaten : kurze Beschreibung

        /// <summary>
        /// 
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Sollwert Δp", "hPa", false)]
        public double? SollWertDp { get; set; }

        /// <summary>
        /// z.B. Offen, N
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Einstellung B (alphanumerisch)", false)]
        [Description("z.B. Offen, N")]
        public string EinstellungAlphanumerisch { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Einstellung B (numerisch)", false)]
        public double? EinstellungNumerisch { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Schrittweite der Einstellung B", false)]
        public double? SchritteEinstellung { get; set; }
        #endregion
    }
}
