/*
 * Reports thermostat valves whose fitted thermostat head comes from a different maker than the
 * sized valve article. ÜberprüfeVentilThermostatkopfKombination groups all mismatches by the pair
 * of maker ids and creates one error message per pair, which lists the main components involved.
 * Execute copies that lazy result into a list, so every message is built before Execute returns.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung;

public class VentilThermostatkopfKombinationValidierungsRegel : HeizungErgebnisValidierungsRegel
{
    public VentilThermostatkopfKombinationValidierungsRegel()
        : base("Thermostatkopf-Validierung", "Prüft, ob die Kombination aus Ventil und Thermostatkopf zulässig ist.")
    {
    }

    public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
    {
        // Materialising here runs the whole scan at once instead of deferring it to the caller's
        // enumeration.
        var messages = new List<IMessage>();
        messages.AddRange(ÜberprüfeVentilThermostatkopfKombination(heizungsAuslegungsErgebnis.Teilstrecken));
        return messages;
    }

    internal IEnumerable<IMessage> ÜberprüfeVentilThermostatkopfKombination(IEnumerable<Teilstrecke> teilstrecken)
    {
        // Keyed by (article maker, head maker), so all valves with the same mismatch end up in one
        // message.
        var invalidBauteile = new Dictionary<(string, string), IRohrnetzBauteil[]>();
        foreach (var teilstrecke in teilstrecken)
        {
            foreach (var thermostatventil in teilstrecke.Einbauteile
                         .OfType<IThermostatventil>()
                         .Where(e => e is IHatThermostatKopf))
            {
                // Repeats the type test of the Where filter only to obtain the typed variable; no
                // element reaches the continue.
                if (thermostatventil is not IHatThermostatKopf thermostatkopfVentil)
                {
                    continue;
                }

                // A missing maker id on the head or on the article means there is nothing to
                // compare, so the valve is not reported.
                if (string.IsNullOrEmpty(thermostatkopfVentil.ThermostatKopf?.HerstellerId))
                {
                    continue;
                }

                if (string.IsNullOrEmpty(thermostatventil.AusgelegterArtikel?.HerstellerId))
                {
                    continue;
                }

                // Same maker when the head's maker id equals the sized article's maker id; the
                // comparison ignores case, like the upper-cased grouping key below.
                if (string.Equals(thermostatkopfVentil.ThermostatKopf.HerstellerId, thermostatventil.AusgelegterArtikel.HerstellerId, System.StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // Upper-casing both ids makes spellings that differ only in case share a key, so
                // article "ab" with head "Cd" groups under ("AB", "CD").
                var invalidBauteil = (thermostatventil.AusgelegterArtikel.HerstellerId.ToUpper(),
                    thermostatkopfVentil.ThermostatKopf.HerstellerId.ToUpper());
                if (invalidBauteile.ContainsKey(invalidBauteil))
                {
                    // Rebuilds the array with the extra main component. Two valves that share one
                    // main component therefore list it twice.
                    invalidBauteile[invalidBauteil] = invalidBauteile[invalidBauteil].Concat([thermostatventil.HauptBauteil]).ToArray();
                }
                else
                {
                    invalidBauteile.Add(invalidBauteil, [thermostatventil.HauptBauteil]);
                }
            }
        }

        // The first key item is the article maker and the second is the head maker, in that order
        // in the message text.
        return invalidBauteile.Keys.Select(k => MessageFactory.CreateMessage(
            new InvalidBauteilException(invalidBauteile[k],
                DitaTextFactory.HZ_ThermostatkopfPasstNichtZumVentil(k.Item1, k.Item2), null),
            MessageLevel.Error));
    }
}
