/*
 * Exception that carries, besides its message, an array of record-message pairs set once by the
 * constructor.
 */
using System;

namespace Talrovel.Vdi3805.Tools
{
    public class Vdi3805ToolException : Exception
    {
        public RecordMessage[] RecordMessages { get; }

        public Vdi3805ToolException(string message, RecordMessage[] recordMessages) : base(message)
        {
            // The caller's array is kept by reference, so later changes to it show here.
            RecordMessages = recordMessages;
        }
    }
}
