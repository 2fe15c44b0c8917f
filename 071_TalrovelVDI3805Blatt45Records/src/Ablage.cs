/*
 * Maps the sheet 45 Ablage record to a typed object: VdiRecord registers the class under type
 * 710.99 with 700, the constructor hands the raw text and record information to
 * Vdi3805RecordIndexed, and two nullable properties hold its fields.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Ablage (710.99)
    /// </summary>
    [VdiRecord(45, "710.99", "Ablage (710.11)", "700", false, false)]
    public class Ablage : Vdi3805RecordIndexed
    {
        public Ablage(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region Properties

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Bauvariante")]
        [Description("Beschreibung")]
        public string? Bauvariante { get; set; }

        /// <summary>
        /// Coded value listed in the Description, for example 2 means Konsolenbefestigung; being
        /// nullable, it can also hold no value at all.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Befestigungsvariante Ablage")]
        [Description("1= Wandbefestigung; 2= Konsolenbefestigung; 3= Bodenbefestigung; 4= verklebt")]
        public int? BefestigungsvarianteAblage { get; set; }

        #endregion
    }
}
