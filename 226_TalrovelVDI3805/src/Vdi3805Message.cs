/*
 * Pairs a message with an optional record; ToString appends the record's path in brackets when a
 * record is set, as in "msg [path]", and otherwise returns the bare message.
 */
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805
{
    public class Vdi3805Message
    {
        public string Message { get; private set; }
        public Vdi3805Record Record { get; private set; }

        public Vdi3805Message(string message, Vdi3805Record record = null)
        {
            Message = message;
            Record = record;
        }

        public override string ToString()
        {
            if (Record == null)
            {
                return Message;
            }

            return Message + " [" + Record.GetRecordPath() + "]";
        }
    }
}
