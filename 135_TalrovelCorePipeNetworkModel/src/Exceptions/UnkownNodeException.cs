/*
 * Error raised when a node id is not found in a network, built from a ready-made message for that
 * id.
 */
namespace Talrovel.Core.PipeNetwork.Model.Exceptions
{
    using System;

    using Talrovel.Messages.Services;

    [Serializable]
    public class UnkownNodeException : RohrnetzException
    {
        public UnkownNodeException(IPipeNetwork hydraulicNetwork, string nodeId)
            : base(hydraulicNetwork, DitaTextFactory.DerKnotenExistiertNichtImNetzwerk(nodeId))
        {
        }
    }
}
