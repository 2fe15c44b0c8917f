/*
 * Marks pipe-network components that are not oriented in flow direction; it adds no state and
 * passes the components, the DitaText message and an optional cause straight to
 * InvalidBauteilException.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class BauteilNichtInFließrichtungException : InvalidBauteilException
    {
        public BauteilNichtInFließrichtungException(IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message, Exception innerException = null) : base(errorObjects, message, innerException)
        {
        }
    }
}
