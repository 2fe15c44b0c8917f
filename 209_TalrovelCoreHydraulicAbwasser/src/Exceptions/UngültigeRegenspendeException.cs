/*
 * Exception for an invalid rain intensity that carries a message and an optional inner exception.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Exceptions
{
    [Serializable]
    public class UngültigeRegenspendeException : TalrovelException
    {
        public UngültigeRegenspendeException(DitaText message, Exception innerException = null) : base(message, innerException) { }
    }
}
