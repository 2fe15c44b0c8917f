/*
 * Typed record for special sanitary models, type 710.12 with 700. It describes the object type,
 * drain type, build and fixing variant, and the shape dimensions. The constructor only forwards to
 * Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Sondermodelle (710.12)
    /// </summary>
    [VdiRecord(45, "710.12", "Sondermodelle (710.12)", "700", false, false)]
    public class Sondermodelle : Vdi3805RecordIndexed
    {
        public Sondermodelle(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region Properties

        /// <summary>
        /// Free text; the Description lists examples such as Waschrinne.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Sanitärobjekte Typ")]
        [Description("z.B. Fußbadewanne, Waschbütte, Speibecken, Mundspülbecken, Fußbadeanlage, Trinkbrunnenanlage, Sitzbadeanlage, Waschrinne")]
        public string? SanitärobjekteTyp { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Ablauf Typ")]
        [Description("Beschreibung")]
        public string? AblaufTyp { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Bauvariante")]
        [Description("Beschreibung")]
        public string? Bauvariante { get; set; }

        /// <summary>
        /// Uses the same codes 1 to 4 as the Ablage fixing variant, but here the Description also
        /// lets it stay unbesetzt.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Befestigungsvariante Sondermodelle")]
        [Description("1= Wandbefestigung; 2= Konsolenbefestigung; 3= Bodenbefestigung; 4= verklebt; Unbesetzt, falls nicht zutreffend")]
        public int? BefestigungsvarianteSondermodelle { get; set; }

        /// <summary>
        /// Given in cm, unlike the mm used by the drain and channel records.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Radius bei Sanitärobjekte Kreisform", "cm")]
        public double? RadiusBeiSanitärobjekteKreisform { get; set; }

        /// <summary>
        /// Diagonal width, also in cm.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "diag. Breite", "cm")]
        public double? DiagonaleBreite { get; set; }

        /// <summary>
        /// 0 = nein and 1 = ja, stored as an int.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "mit Ab- und Überlaufgarnitur")]
        [Description("0 = nein; 1 = ja")]
        public int? MitAbUndÜberlaufgarnitur { get; set; }

        #endregion
    }
}
