/*
 * Holds a record together with a message about it; both are fixed at construction.
 */
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Tools
{
    public class RecordMessage
    {
        public Vdi3805Record Record { get; }
        public string Message { get; }

        /// <summary>
        /// Stores both arguments as given, with no null check.
        /// </summary>
        public RecordMessage(Vdi3805Record record, string message)
        {
            Record = record;
            Message = message;
        }
    }
}
