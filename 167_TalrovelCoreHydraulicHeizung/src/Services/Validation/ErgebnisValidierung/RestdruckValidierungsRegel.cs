/*
 * Result validation rule that flags hydraulic circuits whose residual pressure exceeds the maximum
 * allowed by the balancing options. Execute casts the general design result to a heating result
 * and passes its circuits and the limit to ValidiereRestdruck. That method adds one error for each
 * circuit over the limit. If no circuit is over the limit, it returns a single success message
 * that shows the largest residual pressure found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Common.Domaintypes;
using System.Collections;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Prüft, ob die Restdrücke an den Einmündungen in den Hauptstrang nicht zu groß sind
    /// Warnung: Wenn der Restdruck einen Schwelle überschreitet.
    /// </summary>
    public class RestdruckValidierungsRegel : ServiceRule, IHeizungsResultValidationRule, IResultValidationRule<HeizungsBerechnungsOptionen>
    {
        /// <inheritdoc />
        public RestdruckValidierungsRegel()
            : base("Restdruckvalidierung", "Restdruckvalidierung")
        {
            /* Constructor parameter are used to provide informations to the ui. */
        }

        /// <inheritdoc />
        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, HeizungsBerechnungsOptionen berechnungsOptions)
        {
            // A direct cast, so a result that is not a heating result throws InvalidCastException
            // instead of being skipped.
            var heitzungsAuslegungsErgebnis = (IHeizungsAuslegungsErgebnis)auslegungsErgebnis;
            var maxZulRestdruck = berechnungsOptions.AbgleichOptions.MaximalZulässigerRestdruck;
            return ValidiereRestdruck(heitzungsAuslegungsErgebnis.HydraulischeKreise, maxZulRestdruck);
        }

        internal IEnumerable<IMessage> ValidiereRestdruck(IEnumerable<IHydraulischerKreis> kreise,
                                                          DruckVerlust maxZulRestdruck)
        {
            var antwort = new List<IMessage>();
            // Starts at zero, so with no circuits the success message reports 0 hPa.
            var maximalerRestDruck = 0.0;
            foreach (var hydraulischerKreis in kreise)
            {
                // The magnitude is compared, so a negative residual pressure also counts: -60 hPa
                // against a 50 hPa limit is reported as 60 hPa.
                var restDruck = Math.Abs(hydraulischerKreis.Restdruck.InHPa);
                // The comparison is strict, so a residual pressure equal to the limit passes.
                if (restDruck > maxZulRestdruck.InHPa)
                {
                    // Each error is attached to the circuit's supply section and shows both the
                    // limit and the measured magnitude.
                    var valResult = MessageFactory.CreateMessage(
                        new InvalidTeilstreckenException(
                             hydraulischerKreis.Vorlauf,
                             DitaTextFactory.HeizungRestdruckUeberschritten(
                                     maxZulRestdruck.GetGlobalDisplayStringInHPa(),
                                     Druck.FromHPa(restDruck).GetGlobalDisplayStringInHPa()))
                        {
                            NurTeilstreckenEinesFließwegs = true,
                        },
                        MessageLevel.Error
                    );
                    antwort.Add(valResult);
                }
                // The maximum is tracked for every circuit, including those that failed, but it
                // only appears in the output when none failed.
                if (restDruck > maximalerRestDruck)
                {
                    maximalerRestDruck = restDruck;
                }
            }
            if (!antwort.Any())
            {
                antwort.Add(DitaTextFactory.HeizungRestdruckUeberschritten_Success(Druck.FromHPa(maximalerRestDruck).GetGlobalDisplayStringInHPa()).ToIMessage());
            }
            return antwort;
        }
    }
}
