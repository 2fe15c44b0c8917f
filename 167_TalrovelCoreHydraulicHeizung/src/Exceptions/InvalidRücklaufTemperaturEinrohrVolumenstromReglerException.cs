using System;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Exceptions
{
    /// <include file='../../Talrovel.Common.LanguageResources/Talrovel.Common.LanguageResources.de.xml' path='localizations/localization[@id="InvalidRücklaufTemperaturEinrohrVolumenstromReglerException"]/*'/>
    [Serializable]
    public class InvalidRücklaufTemperaturEinrohrVolumenstromReglerException : InvalidBauteilException
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der System.Exception-Klasse mit einer angegebenen Fehlermeldung, dem fehlerverursachenden Objekt und einem Verweis auf die innere Ausnahme, die diese Ausnahme ausgelöst hat.
        /// </summary>
        /// <param name="bauteil">Das fehlerverursachende Bauteil.</param>
        /// <param name="ditaText">Die Fehlermeldung.</param>
        public InvalidRücklaufTemperaturEinrohrVolumenstromReglerException(
            EinrohrVolumenstromRegler bauteil,
            DitaText ditaText)
            : base(bauteil, ditaText, null!)
        {
        }
    }
}
