/*
 * Reports components that make a ring invalid, and keeps the affected section for the caller.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions
{
    [Serializable]
    public class InvalidRingeException : InvalidBauteilException
    {
        public Teilstrecke Teilstrecke { get; }

        public InvalidRingeException(IEnumerable<IRohrnetzBauteil> errorObjects, Teilstrecke teilstrecke, 
            DitaText message, Exception innerException = null) : base(errorObjects, message, innerException)
        {
            Teilstrecke = teilstrecke;
            // The error does not offer deleting the components.
            CanDeleteBauteil = false;
        }
    }
}
