/*
 * Reports an error for each thermostatic valve and each return fitting that sits in a pipe section
 * with no consumer. Messages are produced lazily through yield return, so sections are only
 * checked as the caller enumerates the result.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ZirkulationsAnlagenValidierung
{
    public class EinzelverbraucherRegulierventilNichtInVerbraucherTeilstreckeValidierungsRegel : IZirkulationsAnlagenValidierungsRegel
    {
        public IEnumerable<IMessage> Validiere(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            // Every section must be a HeizungsTeilstrecke: the foreach casts each element and
            // throws InvalidCastException otherwise.
            foreach (HeizungsTeilstrecke teilstrecke in heizungsAuslegungsErgebnis.Teilstrecken)
            {
                // Valves are taken from Bauteile but return fittings from Einbauteile. Both
                // queries are turned into arrays so that Any and the later loops do not run them
                // twice.
                var thermostatventile = teilstrecke.Bauteile.OfType<IThermostatventil>().ToArray();
                var rücklaufverschraubungen = teilstrecke.Einbauteile.OfType<Rücklaufverschraubung>().ToArray();
                // Because of the short-circuit, TryGetVerbraucher is only called for sections that
                // hold at least one such part.
                if ((thermostatventile.Any() || rücklaufverschraubungen.Any()) && teilstrecke.TryGetVerbraucher() == null)
                {
                    foreach (var tp in thermostatventile)
                        yield return MessageFactory.CreateMessage(new InvalidBauteilException(tp, DitaTextFactory.ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke(), null), MessageLevel.Error);

                    foreach (var rlv in rücklaufverschraubungen)
                        yield return MessageFactory.CreateMessage(new InvalidBauteilException(rlv, DitaTextFactory.RlvBefindetSichNichtInVerbraucherTeilstrecke(), null), MessageLevel.Error);
                }
            }
        }
    }
}
