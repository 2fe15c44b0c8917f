/*
 * Error for a connection or connection lookup that is refused, carrying the affected network and
 * the message text.
 */
namespace Talrovel.Core.PipeNetwork.Model.Exceptions
{
    using System;

    using Talrovel.Messages.Contracts;

    [Serializable]
    public class ConnectionNotAllowedException : RohrnetzException
    {
        public ConnectionNotAllowedException(IPipeNetwork network, DitaText message) : base(network, message)
        {
        }
    }
}
