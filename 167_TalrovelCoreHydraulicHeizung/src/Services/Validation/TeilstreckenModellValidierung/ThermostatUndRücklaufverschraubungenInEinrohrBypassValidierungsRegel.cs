/*
 * Warns about thermostatic valves and return-line fittings in single-pipe heating circuits.
 * Execute casts the model to HeizungsTeilstreckenModell and picks each hydraulic circuit that has
 * at least one segment with medium EinrohrLeitung. ValidateHydraulischerKreis then searches every
 * segment of such a circuit. It yields one Warning per matching component, attached to that
 * component's main component and naming it.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.TeilstreckenModellValidierung
{
    /// <summary>
    /// Prüft, ob ein Thermostatventil/Rücklaufverschraubung am Bypass einer Einrohrheizung angebunden wurde.
    /// </summary>
    public class ThermostatUndRücklaufverschraubungenInEinrohrBypassValidierungsRegel : ITeilstreckenModellValidationRule<HeizungsErfassungsOptionen>
    {
        /// <summary>
        /// Führt die  Überprüfung aus, ob in einer Einrohrheizung Thermostatventile/Rücklaufverschraubung verwendet wurden.
        /// </summary>
        /// <param name="teilstreckenModell">Das typenspezifische Teilstreckenmodell.</param>
        /// <param name="optionen">Die Options für das Zeichenelement.</param>
        /// <returns>Alle Meldungen, die zum TeilstreckenModell gehören.</returns>
        public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, HeizungsErfassungsOptionen optionen)
        {
            // The cast throws InvalidCastException if a model of another type is passed.
            var heizungsTeilstreckeModell = (HeizungsTeilstreckenModell)teilstreckenModell;

            var nachrichten = new List<IMessage>();

            // One single-pipe segment is enough to select a circuit, and its other segments are
            // then checked as well.
            foreach (var hydraulischerKreis in heizungsTeilstreckeModell.HydraulischeKreise.Where(kr => kr.Teilstrecken.Any(ts => ts.Medium == Medium.EinrohrLeitung)))
            {
                nachrichten.AddRange(ValidateHydraulischerKreis(hydraulischerKreis));
            }

            return nachrichten;
        }

        internal IEnumerable<IMessage> ValidateHydraulischerKreis(IHydraulischerKreis hydraulischerKreis)
        {
            foreach (var teilstrecke in hydraulischerKreis.Teilstrecken)
            {
                // Matches by runtime type on all components of the segment, so anything
                // implementing IThermostatventil or being a Rücklaufverschraubung counts.
                var einbauteiles = teilstrecke.Bauteile.Where(eb =>
                        eb is IThermostatventil || eb is Rücklaufverschraubung)
                        .ToArray();
                foreach (var einbauteil in einbauteiles)
                {
                    // There is no de-duplication, so two matching parts of the same main component
                    // give two warnings. The messages are produced lazily as the caller
                    // enumerates.
                    yield return MessageFactory.CreateMessage(new InvalidBauteilException(einbauteil.HauptBauteil,
                            Talrovel.Messages.Services.DitaTextFactory.HzNichtErlaubtesBauteilInEinrohrBypass(einbauteil.HauptBauteil.DisplayName)),
                        MessageLevel.Warning);
                }
            }
        }
    }
}
