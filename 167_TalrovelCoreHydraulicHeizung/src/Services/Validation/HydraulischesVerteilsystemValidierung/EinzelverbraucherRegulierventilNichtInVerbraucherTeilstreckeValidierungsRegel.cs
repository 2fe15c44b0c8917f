/*
 * Reports an error for each thermostat valve and each return fitting (Rücklaufverschraubung) that
 * sits on a section with no consumer. The messages are produced lazily with yield, so the check
 * only runs while the caller enumerates the result.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.HydraulischesVerteilsystemValidierung
{
    public class EinzelverbraucherRegulierventilNichtInVerbraucherTeilstreckeValidierungsRegel : IHydraulischesVerteilsystemValidierungsRegel
    {
        public IEnumerable<IMessage> Validiere(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            foreach (var teilstrecke in heizungsAuslegungsErgebnis.Teilstrecken)
            {
                // Thermostat valves are taken from the section's Bauteile and return fittings from
                // its Einbauteile. Both lists are made into arrays because each is read twice,
                // once for Any and once for the loop.
                var thermostatVentile = teilstrecke.Bauteile.OfType<IThermostatventil>().ToArray();
                var rücklaufverschraubungen = teilstrecke.Einbauteile.OfType<Rücklaufverschraubung>().ToArray();

                // A section with a consumer passes, whatever it contains. A section without one
                // passes only when it holds neither part type. Example: one valve and two fittings
                // on a section without a consumer yield three messages.
                if ((thermostatVentile.Any() || rücklaufverschraubungen.Any()) && teilstrecke.TryGetVerbraucher() == null)
                {
                    foreach (var thermostatVentil in thermostatVentile)
                    {
                        yield return MessageFactory.CreateMessage(
                            new InvalidBauteilException(
                                thermostatVentil,
                                DitaTextFactory.ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()),
                            MessageLevel.Error);
                    }

                    foreach (var rlv in rücklaufverschraubungen)
                    {
                        yield return MessageFactory.CreateMessage(
                            new InvalidBauteilException(rlv, DitaTextFactory.RlvBefindetSichNichtInVerbraucherTeilstrecke()),
                            MessageLevel.Error);
                    }
                }
            }
        }
    }
}
