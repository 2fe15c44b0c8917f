/*
 * Checks that stack chains containing pipes with a set manufacturer id carry enough stack supports
 * for their length. Execute first builds a dictionary of the Fallleitung sections of all
 * free-surface flow paths through TeilstreckenTypKettenErkennungsService, then reads the chains
 * from it. It emits at most one missing-part message per chain.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;

internal class FallrohrstützenValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
{
    public FallrohrstützenValidierungsRegel() : base("FallrohrstützenValidierung", "Validierung von Fallrohrstützen")
    {
    }

    public IEnumerable<IMessage> Execute(Talrovel.Core.Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
    {
        var teilstreckenKettenDictionary = TeilstreckenTypKettenErkennungsService
            .ErkenneTeilstreckenTypDictionary(auslegungsErgebnis.Fließwege.OfType<IFreispiegelFließweg>(), ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung);

        var ketten = TeilstreckenTypKettenErkennungsService.GetKetten(teilstreckenKettenDictionary);

        var messages = new List<IMessage>();

        foreach (var kette in ketten)
        {
            // One matching pipe is enough to put the whole chain under the rule, including its
            // sections from other manufacturers.
            if (kette.Teilstrecken.Any(t => t.Rohr.DatanormLink.HerstellerId == "aco"))
            {
                var gesamtlänge = kette.Teilstrecken.Sum(t => t.Länge);
                // Supports are counted over every section of the chain, so where they sit inside
                // the chain does not matter.
                var anzahlrohrstützen = kette.Teilstrecken.SelectMany(t => t.Bauteile).OfType<FallrohrStütze>().Count();
                // The chain needs one support per full 12 m plus one, and the cast truncates
                // toward zero: 25 m gives (int)(25/12)+1 = 3, 12 m gives 2, and a chain shorter
                // than 12 m still needs 1.
                var benötigteAnzahl = (int)(gesamtlänge.InMeter / 12) + 1;

                if (anzahlrohrstützen < benötigteAnzahl)
                {
                    // The message covers all sections of the chain and reports the 12 m spacing,
                    // the required count and the count found.
                    messages.Add(MessageFactory.CreateMessage(
                            new FehlendesBauteilInTeilstreckenException("FALLROHRSTÜTZE", kette.Teilstrecken,
                                    DitaTextFactory.FallrohrstützenInFallleitungen(Länge.FromMeter(12).GetGlobalDisplayStringInM(),
                                            benötigteAnzahl.ToString(), anzahlrohrstützen.ToString()))
                            )
                    );
                }
            }
        }

        return messages;
    }
}
