/*
 * Exception for a failed dimensioning of one pressure drainage path and section; it hands all
 * arguments to its base type and also exposes the path under its pressure drainage type.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    [Serializable]
    internal class DimensionierungsException : InvalidFließwegUndTeilstreckeException
    {
        public IDruckentwässerungsFließweg Fließweg { get; private set; }

        public DimensionierungsException(IDruckentwässerungsFließweg fließweg, Teilstrecke teilstrecke, DitaText message, Exception? innerException = null) : base(fließweg, teilstrecke, message, innerException)
        {
            Fließweg = fließweg;
        }


    }
}
