/*
 * Holds a message with an optional record, and ToString adds the record's path in brackets only
 * when a record is attached.
 */
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation
{
    public class SearchResult
    {
        public string Message { get; private set; }
        public Vdi3805Record Record { get; private set; }

        /// <summary>
        /// Record defaults to null, so a result can carry just a message.
        /// </summary>
        public SearchResult(string message, Vdi3805Record record = null)
        {
            Message = message;
            Record = record;
        }

        public override string ToString()
        {
            return Record == null ? Message : Message + " [" + Record.GetRecordPath() + "]";
        }
    }
}
