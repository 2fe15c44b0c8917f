using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Exceptions
{
    /// <include file='../../Talrovel.Common.LanguageResources/Talrovel.Common.LanguageResources.de.xml' path='localizations/localization[@id="FehlenderÜbergangEinspritzleitungException"]/*'/>
    [Serializable]
    public class FehlenderÜbergangEinspritzleitungException : InvalidTeilstreckenException
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der System.Exception-Klasse mit einer angegebenen Fehlermeldung, dem fehlerverursachenden Objekt und einem Verweis auf die innere Ausnahme, die diese Ausnahme ausgelöst hat.
        /// </summary>
        /// <param name="errorObjects">Die fehlerverursachenden Objekte.</param>
        /// <param name="message">Die Fehlermeldung.</param>
        public FehlenderÜbergangEinspritzleitungException(IEnumerable<Teilstrecke> errorObjects, DitaText message)
            : base(errorObjects, message)
        {
        }
    }
}
