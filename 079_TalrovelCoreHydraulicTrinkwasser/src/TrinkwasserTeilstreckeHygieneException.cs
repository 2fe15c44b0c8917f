using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using Talrovel.Messages.Contracts;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services
{
    namespace Exceptions
    {
        /// <summary>
        /// Exception für Hygiene-Fehler an Trinkwasser-Teilstrecken.
        /// </summary>
        [Serializable]
        public class TrinkwasserTeilstreckeHygieneException : Hydraulic.Teilstrecken.Exceptions.InvalidTeilstreckenException
        {
            /// <summary>
            /// Initialisiert eine neue Instanz der <see cref="TrinkwasserTeilstreckeHygieneException"/> class.
            /// </summary>
            /// <param name="errorObject">The error object.</param>
            /// <param name="message">The message.</param>
            /// <param name="innerException">The inner exception.</param>
            public TrinkwasserTeilstreckeHygieneException(
                Teilstrecke errorObject,
                DitaText message,
                Exception innerException = null)
                : base(errorObject, message, innerException)
            {
            }

            /// <summary>
            /// Initialisiert eine neue Instanz der <see cref="TrinkwasserTeilstreckeHygieneException"/> class.
            /// </summary>
            /// <param name="errorObjects">The error objects.</param>
            /// <param name="message">The message.</param>
            /// <param name="innerException">The inner exception.</param>
            public TrinkwasserTeilstreckeHygieneException(
                IEnumerable<Teilstrecke> errorObjects,
                DitaText message,
                Exception innerException = null)
                : base(errorObjects, message, innerException)
            {
            }
        }
    }
}
