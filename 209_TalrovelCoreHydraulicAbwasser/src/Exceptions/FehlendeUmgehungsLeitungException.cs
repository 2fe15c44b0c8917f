/*
 * Invalid-segment exception with its own type, so this case can be caught on its own. Both
 * constructors pass one segment or a collection of segments, the message and an optional inner
 * exception unchanged to the base exception.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Exceptions
{
    [Serializable]
    public class FehlendeUmgehungsLeitungException : InvalidTeilstreckenException

    {
        public FehlendeUmgehungsLeitungException(Teilstrecke errorObject, DitaText message, Exception innerException = null) : base(errorObject, message, innerException)
        {
        }

        public FehlendeUmgehungsLeitungException(IEnumerable<Teilstrecke> errorObjects, DitaText message, Exception innerException = null) : base(errorObjects, message, innerException)
        {
        }
    }
}
