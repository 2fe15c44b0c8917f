/*
 * Recommends a thermal separator for each mixing consumer with a wall-mounted fitting whose
 * Trinkwasser path ends at a double box fed by a circulating section. Execute groups the draw-off
 * flow paths by consumer. TryGetMessage needs both a Trinkwasser and a Kaltwasser path in a group
 * before it inspects the last two sections of the Trinkwasser path. CreateMessage builds the
 * message with error level.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;

public class ThermotrennerEinbauValidierungsRegel()
    : TrinkwasserErgebnisValidierungsRegel(
        "ThermotrennerValidierungsRegel",
        "Überprüft Anschlüsse von Mischverbrauchern darauf, ob sie mit einem Thermotrenner angeschlossen werden können.")
{
    public override IEnumerable<IMessage> Execute(
        ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
        TrinkwasserOptionen options)
    {
        var messages = new List<IMessage>();

        var entnahmeFließwege = trinkwasserAuslegungsErgebnis.Fließwege.OfType<IPwcPwhEntnahmeFließweg>();
        // Paths whose main component is not a mixing consumer, or whose consumer has no wall
        // fitting, are dropped. The rest are grouped by consumer, so each consumer yields at most
        // one message.
        var group = entnahmeFließwege
            .Select(fließweg => new
            {
                fließweg,
                verbraucher = fließweg.GetVerbraucher().HauptBauteil as IMischVerbraucher
            })
            .Where(a => a.verbraucher is not null && a.verbraucher.Merkmale.HatWandarmatur)
            .GroupBy(a => a.verbraucher, a => a.fließweg);

        foreach (var grouping in group)
        {
            var message = TryGetMessage(grouping);

            if (message is not null)
                messages.Add(message);
        }

        return messages;
    }

    private IMessage? TryGetMessage(IGrouping<IMischVerbraucher, IPwcPwhEntnahmeFließweg> grouping)
    {
        // Only the first path of each medium is used; further paths of the same medium in a group
        // are ignored.
        var pwhFließweg = grouping.FirstOrDefault(fw => fw.Medium == Medium.Trinkwasser);
        if (pwhFließweg is null)
            return null;

        var pwcFließweg = grouping.FirstOrDefault(fw => fw.Medium == Medium.PWC);
        if (pwcFließweg is null)
            return null;

        // The sections are copied into an array so the last and second-to-last sections can be
        // indexed.
        var teilstrecken = pwhFließweg.Teilstrecken.ToArray();

        // The cast requires the last section to be a Teilstrecke; any other implementation throws
        // here.
        var sekundärBauteile = ((Teilstrecke)teilstrecken.Last()).Bauteile;
        // A double box among the last section's components is what marks the connection as a box.
        var istThermobox = sekundärBauteile.OfType<DoppelDose>().Any();
        if (!istThermobox)
            return null;

        // This index needs a path with at least two sections. The recommendation applies only when
        // that section circulates.
        var secondäreTeilstrecke = teilstrecken[teilstrecken.Length - 2];
        if (!secondäreTeilstrecke.IstZirkulierend)
            return null;

        return CreateMessage(grouping.Key);
    }

    private static IMessage CreateMessage(IMischVerbraucher mischVerbraucher)
    {
        var message = MessageFactory.CreateMessage(new TrinkwasserBauteileHygieneException(mischVerbraucher,
            DitaTextFactory.ThermotrennerEinbauEmpfehlung(mischVerbraucher.DisplayName)), MessageLevel.Error);
        return message;
    }
}
