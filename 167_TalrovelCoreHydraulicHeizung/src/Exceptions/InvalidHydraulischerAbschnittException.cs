using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Exceptions
{
    /// <include file='../../Talrovel.Common.LanguageResources/Talrovel.Common.LanguageResources.de.xml' path='localizations/localization[@id="InvalidHydraulischerAbschnittException"]/*'/>
    [Serializable]
    public class InvalidHydraulischerAbschnittException : InvalidTeilstreckenException
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der System.Exception-Klasse mit einer angegebenen Fehlermeldung, dem fehlerverursachenden Objekt und einem Verweis auf die innere Ausnahme, die diese Ausnahme ausgelöst hat.
        /// </summary>
        /// <param name="errorObject">The error data.</param>
        /// <param name="message">Die Fehlermeldung.</param>
        /// <param name="innerException">Der Ausnahmefehler, der die aktuelle Ausnahme ausgelöst hat.Bei der Definition dieses Parameters muss das inneren Ausnahmeobjekt nicht auf NULL festgelegt sein.Geben Sie einen Wert an, um die derzeitige Ausnahme zu erstellen, wenn eine innere Ausnahme vorhanden ist.</param>
        public InvalidHydraulischerAbschnittException(Teilstrecke errorObject, DitaText message, Exception? innerException = null)
            : base(errorObject, message, innerException)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der System.Exception-Klasse mit einer angegebenen Fehlermeldung, dem fehlerverursachenden Objekt und einem Verweis auf die innere Ausnahme, die diese Ausnahme ausgelöst hat.
        /// </summary>
        /// <param name="errorObjects">Die fehlerverursachenden Objekte.</param>
        /// <param name="message">Die Fehlermeldung.</param>
        /// <param name="innerException">Der Ausnahmefehler, der die aktuelle Ausnahme ausgelöst hat.Bei der Definition dieses Parameters muss das inneren Ausnahmeobjekt nicht auf NULL festgelegt sein.Geben Sie einen Wert an, um die derzeitige Ausnahme zu erstellen, wenn eine innere Ausnahme vorhanden ist.</param>
        public InvalidHydraulischerAbschnittException(IEnumerable<Teilstrecke> errorObjects, DitaText message, Exception? innerException = null)
            : base(errorObjects, message, innerException)
        {
        }
    }
}
