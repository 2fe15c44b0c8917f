/*
 * Reports a withdrawal flow path whose minimum supply pressure is not enough. It also carries a
 * suggested supply pressure and the start component that the flow path belongs to.
 */
using System;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions
{
    [Serializable]
    public class InvalidMindestVersorgungsdruckException : InvalidFließwegException
    {
        /// <summary>
        /// Set from the flow path at construction, and settable afterwards.
        /// </summary>
        public IStartBauteil StartBauteil { get; set; }

        public Druck VorschlagFürVersorgungsdruck { get; set; }

        public InvalidMindestVersorgungsdruckException(IEntnahmeFließweg entnahmeFließweg,
            Druck mindestVersorgungsDruck, Druck vorschlagFürVersorgungsdruck) : base(entnahmeFließweg,
            DitaTextFactory.DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(mindestVersorgungsDruck.GetGlobalDisplayStringInHPa(), vorschlagFürVersorgungsdruck.GetGlobalDisplayStringInHPa()))
        {
            StartBauteil = entnahmeFließweg.GetStartBauteil();
            VorschlagFürVersorgungsdruck = vorschlagFürVersorgungsdruck;
        }
    }
}
