using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt1000.Records
{
    /// <summary>
    /// VDI 3805 Blatt 1000 Satzart 710.01, Technische Daten Dämmung
    /// </summary>
    [VdiRecord(1000, "710.01", "Technische Daten Dämmung (710.01)", "700", false)]
    public class TechnischeDatenDaemmung : Vdi3805RecordIndexed
    {
        /// <inheritdoc/>
        public TechnischeDatenDaemmung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public new DaemmungsGrunddaten ParentRecord { get => base.ParentRecord as DaemmungsGrunddaten; }

        /// <summary>
        /// Dicke der Dämmung
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Dicke", "mm", false)]
        public double Dicke { get; set; }

        /// <summary>
        /// Wärmeleitfähigkeit der Dämmung
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Wärmeleitfähigkeit", "W/(m*K)", false)]
        public double Waermeleitfaehigkeit { get; set; }
    }
}
