/*
 * Holds the fields of a type 710.04 record under an ArmaturenGrunddaten parent: a flow setpoint Q,
 * Einstellung D as text, number and step width, and the throttle pressure across the valve. The
 * parent's EinheitEinstellungD (field 17) names the unit of Einstellung D. The ranges given in the
 * descriptions are not enforced by the setters.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt02.Records
{
	/// <summary>
	/// Record type "710.04", again naming "700" as the parent type.
	/// </summary>
	[VdiRecord(2, "710.04", "Daten D/Sollwerte(Q) (710.04)", "700", false, false)]
    public class TypspezifischeDatenD  : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenD(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Hidden from the grid; it shadows the base ParentRecord by name.
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            // Uses the as cast, so a missing or foreign parent gives null instead of an
            // InvalidCastException; check for null before use.
            get { return base.ParentRecord as ArmaturenGrunddaten; }
        }

        #region Satzdaten : kurze Beschreibung

        /// <summary>
        /// 0,001 bis 999 999
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Sollwert (Q)", "m³/h", false)]
        [Description("0,001 bis 999 999")]
        public double? Sollwert { get; set; }

        /// <summary>
        /// z.B. Offen, N
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Einstellung D (alphanumerisch)", false)]
        [Description("z.B. Offen, N")]
        public string EinstellungAlphanumerisch { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Einstellung D (numerisch)", false)]
        public double? EinstellungNumerisch { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Schrittweite der Einstellung D", false)]
        public double? SchritteEinstellung { get; set; }

        /// <summary>
        /// Druckdifferenz (Druckabfall) über dem Ventil
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Wirkdruck (dp Drosseldruck)", "hPa", false)]
        [Description("Druckdifferenz (Druckabfall) über dem Ventil")]
        public double? Wirkdruck { get; set; }
        #endregion
    }
}
