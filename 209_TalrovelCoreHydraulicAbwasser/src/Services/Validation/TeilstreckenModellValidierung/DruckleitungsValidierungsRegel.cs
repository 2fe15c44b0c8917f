/*
 * Checks each pressure-pipe chain that the lift-station calculator derives from the flow paths.
 * The chain's first section must contain a lift station. Following outgoing sections from its last
 * section must reach a connection channel. The chain's highest point must reach that channel's
 * backflow level. Finally, the last section must discharge into an allowed, ventilated receiving
 * section. Messages are collected per chain, and a chain that fails the lift-station or channel
 * step skips the height and connection checks.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung;
internal class DruckleitungsValidierungsRegel : AbwasserTeilstreckenModellValidationRule
{
    /// <summary>
    /// Receiving section types accepted for a pressure pipe outlet. Ventilation types are not
    /// listed here because ValidiereDruckleitungsAnschluss handles them separately.
    /// </summary>
    private readonly TeilstreckenTyp[] _erlaubteTeilstreckenTypen =
    [
        TeilstreckenTyp.Abwasser.Fallleitung,
        TeilstreckenTyp.Abwasser.Einzelanschlussleitung,
        TeilstreckenTyp.Abwasser.Sammelanschlussleitung
    ];

    public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell,
        AbwasserErfassungsOptionen abwasserErfassungsOptionen)
    {
        var fließwege = teilstreckenModell.Fließwege;

        // Passed to each connection channel when computing the absolute backflow level, which
        // becomes the height threshold for that chain.
        var defaultRückstauEbenenHöhe = abwasserErfassungsOptionen.DefaultRückstauEbenenHöhe;

        var druckRohrTeilstreckenKetten =
            AbwasserHebeAnlagenCalculator.ErmittleDruckleitungsKetten(fließwege);

        var messageList = new List<IMessage>();

        foreach (var druckRohrTeilstreckenKette in druckRohrTeilstreckenKetten)
        {
            // Only the chain's first section is searched for an AbwasserHebeAnlageBase. If none is
            // found, a warning is attached to that section and the chain is skipped. First()
            // throws if a chain has no sections.
            if ((((Teilstrecke)druckRohrTeilstreckenKette.Teilstrecken.First()).Bauteile
                .OfType<AbwasserHebeAnlageBase>().FirstOrDefault()) is not { })
            {
                var messageDruckRohrOhneHebeAnlage = MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(
                        druckRohrTeilstreckenKette.Teilstrecken.First(),
                        DitaTextFactory.AW_DruckleitungOhneHebeanlage()),
                    MessageLevel.Warning);
                messageList.Add(messageDruckRohrOhneHebeAnlage);
                continue;
            }

            // A fresh visited set per chain, so loop detection covers only the walk that starts
            // from this chain.
            var bereitsBesuchteTeilstrecken = new HashSet<Teilstrecke>();
            // The walk starts at the chain's last section. A null result means either no channel
            // was found or a loop was reported, and in both cases the height and connection checks
            // are skipped.
            var anbindungsKanal =
                TryGetAnbindungsKanal(druckRohrTeilstreckenKette.Teilstrecken.Last(), bereitsBesuchteTeilstrecken,
                    messageList);
            if (anbindungsKanal is null)
            {
                continue;
            }

            var maximaleHöhenKoordinate = anbindungsKanal.GetAbsoluteHöheRückstauEbene(defaultRückstauEbenenHöhe);

            var höhenMessage =
                ValidiereDruckleitungsHöhen(druckRohrTeilstreckenKette.Teilstrecken, maximaleHöhenKoordinate);
            if (höhenMessage is not null)
            {
                messageList.Add(höhenMessage);
            }

            // Runs regardless of the height result, so one chain can add both a height message and
            // a connection message.
            var anschlussMessage = ValidiereDruckleitungsAnschluss(druckRohrTeilstreckenKette.Teilstrecken);
            if (anschlussMessage is not null)
            {
                messageList.Add(anschlussMessage);
            }
        }

        return messageList;
    }

    /// <summary>
    /// Follows only the first outgoing section at each step, recursing until it reaches a section
    /// with none. There it returns the last AnbindungsKanal among that section's parts, or null if
    /// it has none. A section met twice means a loop: a warning listing every visited section is
    /// added and null is returned. Recursion depth equals the path length.
    /// </summary>
    private AnbindungsKanal? TryGetAnbindungsKanal(Teilstrecke teilstrecke,
        HashSet<Teilstrecke> bereitsBesuchteTeilstrecken, List<IMessage> messageList)
    {
        if (bereitsBesuchteTeilstrecken.Contains(teilstrecke))
        {
            messageList.Add(MessageFactory.CreateMessage(
                new InvalidTeilstreckenException(bereitsBesuchteTeilstrecken,
                    DitaTextFactory.AW_UnerlaubteSchleife()),
                MessageLevel.Warning));
            return null;
        }

        bereitsBesuchteTeilstrecken.Add(teilstrecke);

        var nextTeilstrecke = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault();

        if (nextTeilstrecke is null)
        {
            return teilstrecke.Bauteile
                .OfType<AnbindungsKanal>()
                .LastOrDefault();
        }

        return TryGetAnbindungsKanal(nextTeilstrecke, bereitsBesuchteTeilstrecken, messageList);
    }

    internal IMessage? ValidiereDruckleitungsHöhen(IEnumerable<Teilstrecke> druckRohrTeilstreckenKette,
        double maximaleHöhenKoordinate)
    {
        var tsArray = druckRohrTeilstreckenKette as Teilstrecke[] ?? druckRohrTeilstreckenKette.ToArray();

        // Compares the highest point of the chain with the threshold. For example, a maximum of
        // 3.2 against a threshold of 3.5 gives a FatalError, while 3.5 against 3.5 passes, because
        // equality counts as reaching the level.
        var maxHöhe = AbwasserHebeAnlagenCalculator.GetMaximaleHöhe(tsArray);

        if (maxHöhe >= maximaleHöhenKoordinate)
        {
            return null;
        }

        var teilstreckenException =
            new InvalidTeilstreckenException(tsArray, DitaTextFactory.AW_DruckleitungunterhalbRSEgrenze());
        return MessageFactory.CreateMessage(teilstreckenException, MessageLevel.FatalError);
    }

    internal IMessage? ValidiereDruckleitungsAnschluss(IEnumerable<Teilstrecke> druckRohrTeilstreckenKette)
    {
        // An empty chain yields no message here, although Execute would already have thrown on
        // First() for such a chain.
        var letzteTeilstrecke = (druckRohrTeilstreckenKette as Teilstrecke[] ?? druckRohrTeilstreckenKette.ToArray())
            .LastOrDefault();

        if (letzteTeilstrecke is null)
        {
            return null;
        }

        var abgehendeTs = letzteTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault();

        // With nothing downstream, the error is attached to the pipe's own last section. The error
        // at the end of the method is attached to the receiving section instead.
        if (abgehendeTs is null)
        {
            var teilstreckenException = new InvalidTeilstreckenException(letzteTeilstrecke,
                DitaTextFactory.AW_DruckleitungInunbelüftetemAnschluss());
            return MessageFactory.CreateMessage(teilstreckenException, MessageLevel.Error);
        }

        // The three branches are tested in order and the first match decides. First, a
        // non-rainwater-compatible medium fails if the receiver is not ventilated. Second, a typed
        // receiver fails if its type is neither allowed nor a ventilation type. Third, a
        // ventilation-type receiver passes only if the pipe's first ISchacht has IstOffenerSchacht
        // true. A receiver with a null type passes the second and third branches, and a
        // rainwater-compatible medium skips the ventilation check.
        var istAnAbwasserTSAngeschlossen = true;

        if (!letzteTeilstrecke.Medium.IstRegenwasserKompatiblesMedium() &&
            !abgehendeTs.AuslegungsFall.GetAbwasserDaten()
                .IstBelüftet)
        {
            istAnAbwasserTSAngeschlossen = false;
        }
        else if (abgehendeTs.Merkmale.TeilstreckenTyp is { } tsType &&
                 !_erlaubteTeilstreckenTypen.Contains(tsType) &&
                 !TeilstreckenTyp.IstLüftungsTeilstreckenTyp(tsType))
        {
            istAnAbwasserTSAngeschlossen = false;
        }
        else if (abgehendeTs.Merkmale.TeilstreckenTyp is { } lüftungsTyp && TeilstreckenTyp.IstLüftungsTeilstreckenTyp(lüftungsTyp))
        {
            if (letzteTeilstrecke.Bauteile.OfType<ISchacht>().FirstOrDefault() is not { IstOffenerSchacht: true })
            {
                istAnAbwasserTSAngeschlossen = false;
            }
        }

        if (istAnAbwasserTSAngeschlossen is false)
        {
            var teilstreckenException = new InvalidTeilstreckenException(abgehendeTs,
                DitaTextFactory.AW_DruckleitungInunbelüftetemAnschluss());
            return MessageFactory.CreateMessage(teilstreckenException, MessageLevel.Error);
        }

        return null;
    }
}
