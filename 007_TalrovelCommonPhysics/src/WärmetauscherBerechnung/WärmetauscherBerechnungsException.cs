using System;
using System.Runtime.Serialization;

namespace Talrovel.Common.Physics.WärmetauscherBerechnung
{
    /// <summary>
    /// Fehler bei einer Wärmetauscherberechnung.
    /// </summary>
    [Serializable]
    public class WärmetauscherBerechnungsException : Exception
    {
        /// <summary>
        /// Erzeugt eine neue Ausnahme ohne Meldung.
        /// </summary>
        public WärmetauscherBerechnungsException() : base() { }

        /// <summary>
        /// Erzeugt eine neue Ausnahme mit der angegebenen Meldung.
        /// </summary>
        /// <param name="message">Die Fehlermeldung.</param>
        public WärmetauscherBerechnungsException(string message) : base(message) { }

        /// <summary>
        /// Erzeugt eine neue Ausnahme mit der angegebenen Meldung und der auslösenden Ausnahme.
        /// </summary>
        /// <param name="message">Die Fehlermeldung.</param>
        /// <param name="innerException">Die Ausnahme, die diesen Fehler verursacht hat.</param>
        public WärmetauscherBerechnungsException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Erzeugt eine Ausnahme aus serialisierten Daten.
        /// </summary>
        /// <param name="info">Die serialisierten Objektdaten.</param>
        /// <param name="context">Der Kontext der Serialisierung.</param>
        protected WärmetauscherBerechnungsException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    }
}
