/*
 * Error tied to a single pump: the pump goes to the no-delete base as the faulty component and is
 * also kept, typed, in Pumpe.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class InvalidPumpeException : InvalidBauteilExceptionWithoutDeleteQuickFix
    {
        public Pumpe Pumpe { get; }

        public InvalidPumpeException(Pumpe pumpe, DitaText message, Exception innerException = null)
            : base(pumpe, message, innerException)
        {
            Pumpe = pumpe;
        }
    }
}
