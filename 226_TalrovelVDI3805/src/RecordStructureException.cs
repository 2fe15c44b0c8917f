/*
 * Exception for a malformed record structure; it carries the offending record in Record for
 * callers to inspect.
 */
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805
{
    public class RecordStructureException : Vdi3805Exception
    {
        public RecordStructureException(string message, Vdi3805Record record) : base(message)
        {
            Record = record;
        }

        public Vdi3805Record Record { get; private set; }
    }
}
