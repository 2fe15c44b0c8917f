/*
 * Base error for pipe network problems, keeping the network involved so handlers can inspect it
 * next to the message.
 */
namespace Talrovel.Core.PipeNetwork.Model.Exceptions
{
    using System;

    using Talrovel.Messages.Contracts;

    [Serializable]
    public class RohrnetzException : TalrovelException
    {
        public IPipeNetwork PipeNetwork { get; protected set; }

        /// <summary>
        /// Convenience constructor that chains to the full one with no inner exception.
        /// </summary>
        public RohrnetzException(IPipeNetwork errorNetwork, DitaText message)
            : this(errorNetwork, message, null)
        {
        }

        public RohrnetzException(IPipeNetwork errorNetwork, DitaText message, Exception innerException) : base(message, innerException)
        {
            this.PipeNetwork = errorNetwork;
        }
    }
}
