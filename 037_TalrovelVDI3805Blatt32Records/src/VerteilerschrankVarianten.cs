/*
 * Record 710.52 describes a variant of a distributor cabinet: links to a 300 and a 350 record,
 * plus the range of outlet counts the variant covers. Both links are created in
 * InitializeProperties ahead of the base initialisation and cannot be replaced from outside. The
 * parent is read as a Verteilerschränke record.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "710.52", "Verteilerschrank-Varianten (710.52)", "710.05")]
    public class VerteilerschrankVarianten : Vdi3805RecordIndexed
    {
        #region Constructors

        public VerteilerschrankVarianten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors

        #region Methods

        protected override void InitializeProperties()
        {
            IndexSatzart300 = new RecordLink("300", this);
            IndexSatzart350 = new RecordLink("350", this);
            base.InitializeProperties();
        }

        #endregion Methods

        #region Properties

        [Browsable(false)]
        public Verteilerschränke ParentRecord => ((Vdi3805Record)this).ParentRecord as Verteilerschränke;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Index Satzart 300")]
        [Description("0, wenn kein Index Satzart 300 gewählt sein darf, sonst > 1 oder leer, wenn nicht sinnvoll")]
        public RecordLink IndexSatzart300 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Index Satzart 350")]
        [Description("0, wenn kein Index Satzart 350 gewählt sein darf, sonst > 1 oder leer, wenn nicht sinnvoll")]
        public RecordLink IndexSatzart350 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Anzahl Abgänge von")]
        [Description(">=0")]
        public int? AnzahlAbgängeVon { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Anzahl Abgänge bis")]
        [Description(">=0")]
        public int? AnzahlAbgängeBis { get; set; }

        #endregion Properties
    }
}
