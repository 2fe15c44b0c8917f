/*
 * Carries a Teilstrecke failure together with the RohrFolgenName it concerns, and hands the
 * Teilstrecke, message and inner exception on to InvalidTeilstreckenException.
 */
using System;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions
{
    [Serializable]
    public class InvalidRohrfolgeException : InvalidTeilstreckenException
    {
        public string RohrFolgenName { get; private set; }

        /// <summary>
        /// The argument order differs from the base call, where the message comes before
        /// innerException.
        /// </summary>
        public InvalidRohrfolgeException(Teilstrecke teilstrecke, string rohrFolgenName, Exception innerException, DitaText message) :
            base(teilstrecke, message, innerException)
        {
            RohrFolgenName = rohrFolgenName;
        }
    }
}
