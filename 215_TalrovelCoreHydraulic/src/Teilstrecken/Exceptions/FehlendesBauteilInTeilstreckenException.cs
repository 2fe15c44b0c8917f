using System;
using System.Collections.Generic;
using DitaText = Talrovel.Messages.Contracts.DitaText;

namespace Talrovel.Core.Hydraulic.Teilstrecken.Exceptions
{
    /// <summary>
    /// A component of the named kind (its symbol key, e.g. "PUMPE") is missing in the given sections.
    /// </summary>
    [Serializable]
    public class FehlendesBauteilInTeilstreckenException : InvalidTeilstreckenException
    {
        public string FehlendesBauteil { get; }

        public FehlendesBauteilInTeilstreckenException(string fehlendesBauteil, IEnumerable<Teilstrecke> teilstrecken, DitaText message, Exception innerException = null)
            : base(teilstrecken, message, innerException)
        {
            FehlendesBauteil = fehlendesBauteil;
        }
    }
}
