/*
 * Exception that takes no arguments. Its text, built with DitaText.Create_Deprecated under the key
 * InvalidDataBlock, states that the block being deserialized is invalid.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Persistence.Exceptions
{
    [Serializable]
    public class InvalidDataBlockException : TalrovelException
    {
        public InvalidDataBlockException()
            : base(DitaText.Create_Deprecated("Der zu deserialisierende DataBlock ist ungültig.", "InvalidDataBlock"))
        {
        }
    }
}
