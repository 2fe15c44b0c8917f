namespace Talrovel.Common.PinkPersistence.Exceptions
{
    using System;

    /// <summary>
    /// Die Basis-Ausnahme der Komponente PinkPersistence.
    /// </summary>
    public class PinkPersistanceException : Exception
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PinkPersistanceException" /> Klasse.
        /// </summary>
        /// <param name="message">Die Ausnahmebeschreibung</param>
        public PinkPersistanceException(string message)
            : base(message)
        {
        }
    }
}
