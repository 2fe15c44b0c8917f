using System;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Exceptions
{
    /// <include file='../../Talrovel.Common.LanguageResources/Talrovel.Common.LanguageResources.de.xml' path='localizations/localization[@id="InvalidThermostatventilMitVolumenstromReglerLinks"]/*'/>
    [Serializable]
    public class InvalidThermostatventilMitVolumenstromReglerLinks : InvalidBauteilExceptionWithReplaceQuickFix
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der System.Exception-Klasse mit einer angegebenen Fehlermeldung, dem fehlerverursachenden Objekt und einem Verweis auf die innere Ausnahme, die diese Ausnahme ausgelöst hat.
        /// </summary>
        /// <param name="bauteil">Das fehlerverursachende Bauteil.</param>
        /// <param name="ditaText">Die Fehlermeldung.</param>
        public InvalidThermostatventilMitVolumenstromReglerLinks(ThermostatventilMitVolumenstromRegler bauteil, DitaText ditaText)
            : base("THERMOSTATVENTIL_L", bauteil, ditaText)
        {
        }
    }

    /// <include file='../../Talrovel.Common.LanguageResources/Talrovel.Common.LanguageResources.de.xml' path='localizations/localization[@id="InvalidThermostatventilMitVolumenstromReglerRechts"]/*'/>
    [Serializable]
    public class InvalidThermostatventilMitVolumenstromReglerRechts : InvalidBauteilExceptionWithReplaceQuickFix
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der System.Exception-Klasse mit einer angegebenen Fehlermeldung, dem fehlerverursachenden Objekt und einem Verweis auf die innere Ausnahme, die diese Ausnahme ausgelöst hat.
        /// </summary>
        /// <param name="bauteil">Das fehlerverursachende Bauteil.</param>
        /// <param name="ditaText">Die Fehlermeldung.</param>
        public InvalidThermostatventilMitVolumenstromReglerRechts(ThermostatventilMitVolumenstromRegler bauteil, DitaText ditaText)
            : base("THERMOSTATVENTIL_R", bauteil, ditaText)
        {
        }
    }
}
