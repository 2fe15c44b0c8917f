/*
 * Signals a dimensioning failure caused by too much pressure; besides the flow path, section,
 * message and inner exception passed to the base, it carries the pressure excess limit that
 * applied.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    [Serializable]
    internal class ZuvielDruckException : DimensionierungsException
    {
        public DruckVerlust MaxDruckÜberschreitung { get; }

        public ZuvielDruckException(DruckVerlust maxDruckÜberschreitung, IDruckentwässerungsFließweg fließweg, Teilstrecke teilstrecke, DitaText message,
            Exception innerException = null)
            : base(fließweg, teilstrecke, message, innerException)
        {
            MaxDruckÜberschreitung = maxDruckÜberschreitung;
        }
    }
}
