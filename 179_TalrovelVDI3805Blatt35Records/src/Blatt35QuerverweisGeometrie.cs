/*
 * Extends the geometry cross-reference record for sheet 35. It adds a link to the
 * drive-and-control record (710.01) and types its parent as a product element record.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt35.Records
{
    [VdiRecord(35, "720", "Querverweis Geometrie (720)", "700", true)]
    public class Blatt35QuerverweisGeometrie : QuerverweisGeometrie
    {
        public Blatt35QuerverweisGeometrie(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation): base(vdi3805Library, originalData, recordInformation)
        {} 

        protected override void InitializeProperties()
        {
            // The link is created before base initialization runs; its private setter leaves this
            // override as the only place in this class that assigns it.
            Index710_01 = new RecordLink("710.01", this);
            base.InitializeProperties();
        }

        [Browsable(false)]
        public new Produktelementdaten ParentRecord => base.ParentRecord as Produktelementdaten;

        [Category("Satzdaten")]
        public RecordLink Index710_01 { get; private set; }
    }
}
