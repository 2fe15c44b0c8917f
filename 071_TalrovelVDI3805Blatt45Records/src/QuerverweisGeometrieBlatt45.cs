/*
 * Extends the geometry cross-reference record, type 720 with 700, for sheet 45 by one more link
 * field that points at a 710.14 record.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "720", "Querverweis Geometrie (720)", "700", true, false)]
    public class QuerverweisGeometrieBlatt45 : QuerverweisGeometrie
    {
        public QuerverweisGeometrieBlatt45(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        protected override void InitializeProperties()
        {
            // Created before base.InitializeProperties runs, so the link already exists while the
            // base initialisation executes.
            Index710_14 = new RecordLink("710.14", this, "700");
            base.InitializeProperties();
        }

        /// <summary>
        /// The private setter means only code in this class assigns it, which happens in
        /// InitializeProperties; it is field 18 of the record.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(18, "Indexzeiger auf Satzart 710.14")]
        [Description("Wasserbevorratung, Geruchsabsaugungsanschluss ")]
        public RecordLink Index710_14 { get; private set; }
    }
}
