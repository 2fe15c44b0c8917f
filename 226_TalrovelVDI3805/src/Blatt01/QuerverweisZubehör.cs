/*
 * Models a cross-reference record whose field 3 holds the Index of an accessory record of Satzart
 * 900, creating that link before the base initialisation runs.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Cross-reference from a product level to an accessory (Satzart 900).
    /// </summary>
    public class QuerverweisZubehör : Vdi3805RecordIndexed
    {
        public QuerverweisZubehör(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        protected override void InitializeProperties()
        {
            // No container Satzart is passed, so RecordLink looks for the target below the root
            // record of this record's tree; LinkedRecord stays null until Index has a value.
            IndexzeigerAufSatzart900 = new RecordLink("900", this);
            base.InitializeProperties();
        }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Indexzeiger auf Satzart 900")]
        public RecordLink IndexzeigerAufSatzart900 { get; private set; }
    }
}
