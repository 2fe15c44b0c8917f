/*
 * Error for bends in the pipe network; it takes the bend components as a collection and inherits
 * the no-delete behaviour, adding no state of its own.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class InvalidBogenException : InvalidBauteilExceptionWithoutDeleteQuickFix
    {
        public InvalidBogenException(IEnumerable<IRohrnetzBauteil> bogenRohrnetzBauteile, DitaText message, Exception innerException = null)
            : base(bogenRohrnetzBauteile, message, innerException)
        {
        }
    }
}
