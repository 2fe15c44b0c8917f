/*
 * Groups the flow paths' Sammelanschlussleitung sections that carry a ventilatable wastewater
 * medium into chains. It then checks each chain for sections whose discharge-coefficient results
 * exist but were not reduced to one unique value. Each chain yields at most one warning, which is
 * added to the caller's message collection; chains without such sections add nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation;

public class SchmutzWasserSammelAnschlussLeitungsValidierung
{
    public void Execute(AbwasserTeilstreckenModell teilstreckenModell, IMessageCollection messageCollection)
    {
        // Every section in the flow paths is classified with the predicate, and GetKetten then
        // joins the matching sections into connected chains. A section failing either condition
        // (type or medium) belongs to no chain and is never checked.
        foreach (var ketteSammelLeitungen in TeilstreckenTypKettenErkennungsService.GetKetten(
                     TeilstreckenTypKettenErkennungsService.ErkenneTeilstreckenTypDictionary(
                         teilstreckenModell.Fließwege, ts =>
                             ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelanschlussleitung &&
                             ts.Medium.IstBelüftbaresAbwasserMedium())))
        {
            var message = ValidiereEinheitlicheNutzungsarten(ketteSammelLeitungen.Teilstrecken);

            if (message is not null)
            {
                messageCollection.Add(message, true);
            }
        }
    }

    internal IMessage? ValidiereEinheitlicheNutzungsarten(IEnumerable<Teilstrecke> sammelleitungsTeilstrecken)
    {
        // Materialises the input once, reusing it when it is already an array, so the loop does
        // not enumerate a lazy sequence a second time.
        var tsArray = sammelleitungsTeilstrecken as Teilstrecke[] ?? sammelleitungsTeilstrecken.ToArray();

        var ungültigeTeilstrecken = new List<Teilstrecke>();

        foreach (var ts in tsArray)
        {
            var abwasserTeilstreckenErgebnis = ts.AuslegungsFall.GetAbwasserDaten();

            // A section is flagged only when the results list is non-null and non-empty and
            // EindeutigeAbflusskennzahl is null. For example, two results with no unique value is
            // flagged. A null list, an empty list or any unique value set is skipped.
            if (abwasserTeilstreckenErgebnis.AbflussKennzahlErgebnisse is null ||
                !(abwasserTeilstreckenErgebnis.EindeutigeAbflusskennzahl is null &&
                  abwasserTeilstreckenErgebnis.AbflussKennzahlErgebnisse.Any()))
            {
                continue;
            }

            ungültigeTeilstrecken.Add(ts);
        }

        // A chain in which no section was flagged produces no message, and the caller then adds
        // nothing.
        if (!ungültigeTeilstrecken.Any())
        {
            return null;
        }

        // One exception carries all flagged sections of the chain, so the single warning marks
        // each of them together.
        var teilstreckenException = new InvalidTeilstreckenException(ungültigeTeilstrecken,
            Messages.Services.DitaTextFactory.AW_SammelanschlussleitungUnterschiedlicheNutzung());

        return MessageFactory.CreateMessage(teilstreckenException, MessageLevel.Warning);
    }
}
