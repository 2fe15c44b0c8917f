/*
 * Event data for LoadingError: the record involved, which is null for failed async loads, and the
 * error message.
 */
using Talrovel.VDI3805.Records;
using System;

namespace Talrovel.VDI3805
{
    public class Vdi3805RecordEventArgs : EventArgs
    {
        public Vdi3805RecordEventArgs(Vdi3805Record vdi3805Record, string message)
        {
            Vdi3805Record = vdi3805Record;
            Message = message;
        }

        public Vdi3805Record Vdi3805Record { get; }
        public string Message { get; }
    }
}
