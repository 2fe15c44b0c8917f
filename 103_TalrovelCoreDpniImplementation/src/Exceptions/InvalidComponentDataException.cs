using System;

namespace Talrovel.Core.Dpni.Implementation.Exceptions
{
    /// <summary>
    /// Die Exception wird ausgelöst, wenn die Daten des Bauteils nicht gelesen werden können.
    /// </summary>
    public class InvalidComponentDataException : Exception
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="InvalidComponentDataException"/> Klasse.
        /// </summary>
        /// <param name="handle">Das Handle des Bauteils, dessen Daten nicht gelesen werden können.</param>
        public InvalidComponentDataException(string handle)
            : base($"Der DataBlock für das Bauteil mit dem Handle '{handle}' kann nicht gelesen werden.")
        {
            // The handle is also kept as a property so callers can identify the failing component
            // without parsing the message. A null handle is stored unchanged and appears as empty
            // quotes in the message.
            Handle = handle;
        }

        /// <summary>
        /// Ruft das Handle des Bauteils ab, dessen Daten nicht gelesen werden können.
        /// </summary>
        public string Handle { get; }
    }
}
