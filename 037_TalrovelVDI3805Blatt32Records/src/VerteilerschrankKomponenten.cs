/*
 * Record 710.51 lists one component of a distributor cabinet: a quantity and a link to the 900
 * record for that component. The link is built in InitializeProperties before the base
 * initialisation runs, and its private setter makes that override the only place it is set. The
 * parent is read as a Verteilerschränke record, and is null for any other type.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "710.51", "Verteilerschrankkomponenten (710.51)", "710.05")]
    public class VerteilerschrankKomponenten : Vdi3805RecordIndexed
    {
        #region Constructors

        public VerteilerschrankKomponenten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors

        #region Methods

        protected override void InitializeProperties()
        {
            Index900_Verteiler = new RecordLink("900", this);
            base.InitializeProperties();
        }

        #endregion Methods

        #region Properties

        [Browsable(false)]
        public Verteilerschränke ParentRecord => ((Vdi3805Record)this).ParentRecord as Verteilerschränke;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Anzahl")]
        public int Anzahl { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Index Satzart 900 Verteilerschrank-Komponente")]
        public RecordLink Index900_Verteiler { get; private set; }

        #endregion Properties
    }
}
