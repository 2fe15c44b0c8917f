/*
 * Extends the shared geometry cross-reference with one extra record link for this sheet, created
 * before the base class sets up its own properties.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class Blatt21QuerverweisGeometrie : QuerverweisGeometrie
    {
        public Blatt21QuerverweisGeometrie(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        protected override void InitializeProperties()
        {
            // This is the only assignment of the link, since its setter is private.
            Index710_01 = new RecordLink("710.01", this, "700");

            base.InitializeProperties();
        }

        [Category("Satzdaten")]
        public RecordLink Index710_01 { get; private set; }
    }
}
