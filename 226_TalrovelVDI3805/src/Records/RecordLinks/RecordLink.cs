using System.Linq;

namespace Talrovel.VDI3805.Records.RecordLinks
{
    /// <summary>
    /// A field that points at another record by its Index. The target is the indexed record of
    /// Satzart RecordType below the nearest ancestor of the owning record whose Satzart is
    /// ContainerSatzart, or below the root record when no container Satzart is given.
    /// </summary>
    public class RecordLink
    {
        public RecordLink(string recordType, Vdi3805Record parent, string containerSatzart = null)
        {
            RecordType = recordType;
            Parent = parent;
            ContainerSatzart = containerSatzart;
        }

        public string RecordType { get; }

        public Vdi3805Record Parent { get; }

        public string ContainerSatzart { get; }

        public int? Index { get; set; }

        public virtual Vdi3805Record LinkedRecord
        {
            get
            {
                if (!Index.HasValue)
                    return null;

                return FindIndexedRecord(GetContainer()?.GetFlattenSubRecords());
            }
        }

        protected Vdi3805Record FindIndexedRecord(System.Collections.Generic.IEnumerable<Vdi3805Record> records)
        {
            return records?.OfType<Vdi3805RecordIndexed>().FirstOrDefault(r => r.Satzart == RecordType && r.Index == Index);
        }

        private Vdi3805Record GetContainer()
        {
            var record = Parent;
            while (record != null)
            {
                if (ContainerSatzart == null ? record.ParentRecord == null : record.Satzart == ContainerSatzart)
                    return record;
                record = record.ParentRecord;
            }

            return null;
        }

        public override string ToString()
        {
            return Index?.ToString() ?? string.Empty;
        }
    }
}
