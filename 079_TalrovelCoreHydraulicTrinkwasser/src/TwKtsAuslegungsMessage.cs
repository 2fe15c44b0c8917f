using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Linq;
using System;
using Talrovel.Messages.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services
{
    namespace Exceptions
    {
        /// <summary>
        /// Exception zur Auslegung einer Thermobox.
        /// </summary>
        [Serializable]
        public class TwKtsAuslegungsMessage : InvalidBauteilException
        {
            /// <summary>
            /// Initialisiert eine neue Instanz der <see cref="TwKtsAuslegungsMessage" />-Klasse.
            /// </summary>
            /// <param name="pwcThermoBoxSegment">Das PWC Thermobox Bauteil-Segment.</param>
            /// <param name="message">Die Fehler-Nachricht.</param>
            /// <param name="innerException">Die Exception, die die Ursache der aktuellen Exception ist.</param>
            public TwKtsAuslegungsMessage(
                PwcThermoBoxSegment pwcThermoBoxSegment,
                DitaText message,
                Exception innerException = null)
                : base(pwcThermoBoxSegment, message, innerException)
            {
            }

            /// <summary>
            /// Die Thermobox des betroffenen Bauteils.
            /// </summary>
            public ThermoBox FrischwasserStation => (ThermoBox)this.RohrnetzBauteile.Single().HauptBauteil;

            /// <summary>
            /// Gibt einen Wert an, ob das Bauteil, das die Ausnahme auslöst,
            /// gelöscht werden kann.
            /// </summary>
            /// <value>Standardwert ist false.</value>
            public override bool CanDeleteBauteil { get; set; } = false;
        }
    }
}
