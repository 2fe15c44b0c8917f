/*
 * Reports vacuum flow paths that have no vacuum foot piece. For each such path it picks the
 * segment to blame, and it gives one error per distinct segment in the order the segments are
 * first found.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Vakuum;

using System.Collections.Generic;
using System.Linq;
using Common.UiServices.Messages;
using Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Core.Hydraulic.Teilstrecken;
using Core.Hydraulic.Teilstrecken.Exceptions;
using Extensions;
using Fließwege;
using Messages.Contracts;
using Messages.Services;
using Model;

internal class FließwegOhneFußstückValidierungsRegel : AbwasserTeilstreckenModellValidationRule
{
    public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell,
        Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen abwasserErfassungsOptionen)
    {
        var vakuumFließwege = teilstreckenModell.Fließwege.OfType<IVakuumFließweg>().ToArray();

        return ValidateFußstücke(vakuumFließwege);
    }

    /// <summary>
    /// Messages are built only after all paths have been scanned, so that several paths ending in
    /// the same segment give a single error.
    /// </summary>
    private IEnumerable<IMessage> ValidateFußstücke(IEnumerable<IVakuumFließweg> vakuumFließwege)
    {
        var resultMessages = new List<IMessage>();
        var lastFallleitungen = new List<Teilstrecke>();
        foreach (var vakuumFließweg in vakuumFließwege)
        {
            // Only paths with no foot piece among their components are reported.
            var fußstücke = vakuumFließweg.Bauteile.ToArray().OfType<VakuumFußstück>().ToArray();

            if (!fußstücke.Any())
            {
                // The blamed segment is the first one in flow direction classified as a downpipe;
                // without one, the path's first segment is used, and First throws if the path has
                // no segments.
                var fallleitung = vakuumFließweg.TeilstreckenInFließrichtung
                    .FirstOrDefault(t => t.ErmittleZuDimensionierendenTeilstreckenTyp() == Core.Hydraulic.Teilstrecken.TeilstreckenTyp.Abwasser.Fallleitung) ??
                                  vakuumFließweg.TeilstreckenInFließrichtung.First();
                // Contains relies on the equality of Teilstrecke to drop duplicates while keeping
                // the order of first discovery.
                if (!lastFallleitungen.Contains(fallleitung))
                {
                    lastFallleitungen.Add(fallleitung);
                }
            }
        }

        foreach (var fallleitung in lastFallleitungen)
        {
            resultMessages.Add(CreateMessage(fallleitung));
        }

        return resultMessages;
    }

    /// <summary>
    /// Each message names only the one blamed segment and is raised at error level.
    /// </summary>
    private IMessage CreateMessage(Teilstrecke fallleitung)
    {
        return MessageFactory.CreateMessage(new FehlendesBauteilInTeilstreckenException("VAKUUMFUSSSTUECK", new List<Teilstrecke>() { fallleitung },
            DitaTextFactory.AW_VAC_FließwegOhneFußstück()), MessageLevel.Error);
    }
}
