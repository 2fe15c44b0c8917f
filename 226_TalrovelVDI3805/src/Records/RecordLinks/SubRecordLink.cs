using System;

namespace Talrovel.VDI3805.Records.RecordLinks
{
    /// <summary>
    /// A link whose target lies directly below the record that another link of the same record
    /// points at, e.g. a Variantenart below the Produktvariante chosen by the parent link.
    /// </summary>
    public class SubRecordLink : RecordLink
    {
        private readonly Func<RecordLink> _parentLink;

        public SubRecordLink(string recordType, Vdi3805Record parent, Func<RecordLink> parentLink)
            : base(recordType, parent)
        {
            _parentLink = parentLink;
        }

        public override Vdi3805Record LinkedRecord
        {
            get
            {
                if (!Index.HasValue)
                    return null;

                return FindIndexedRecord(_parentLink()?.LinkedRecord?.SubRecords);
            }
        }
    }
}
