/*
 * Invalid-segment exception for a group of segments. It takes only the segments and a message, and
 * always passes null as the inner exception.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Exceptions
{
    [Serializable]
    public class SwStattLtTeilstreckenException : InvalidTeilstreckenException
    {
        public SwStattLtTeilstreckenException(IEnumerable<Teilstrecke> teilstrecken, DitaText message) : base(teilstrecken, message, null)
        {
        }
    }
}
