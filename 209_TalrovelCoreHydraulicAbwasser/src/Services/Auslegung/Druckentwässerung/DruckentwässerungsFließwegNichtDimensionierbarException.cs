/*
 * Defines a serializable exception for a pressure-drainage flow path that cannot be dimensioned.
 * It adds no state and passes the flow path, segment, message text and optional inner exception
 * unchanged to its base class.
 */
using System;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    [Serializable]
    public class DruckentwässerungsFließwegNichtDimensionierbarException : InvalidFließwegUndTeilstreckeException
    {
        public DruckentwässerungsFließwegNichtDimensionierbarException(IFließweg fließweg,
            Core.Hydraulic.Teilstrecken.Teilstrecke teilstrecke, DitaText message, Exception? innerException = null)
            : base(fließweg, teilstrecke, message, innerException)
        {
        }
    }
}
