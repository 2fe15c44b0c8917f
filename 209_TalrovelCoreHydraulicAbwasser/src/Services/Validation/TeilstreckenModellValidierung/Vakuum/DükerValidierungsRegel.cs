/*
 * Checks the collecting pipes of vacuum flow paths for transport pockets. Flow paths are grouped
 * by their last downpipe, and each group is judged by the collecting-pipe segments of its first
 * flow path. A group is first checked for pockets whose two connections differ in height by more
 * than 10 mm, which gives errors. Only if that check finds nothing is the pocket count compared
 * with the length of the non-vertical collecting pipe, which can give one warning.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Vakuum;

using System.Collections.Generic;
using System.Linq;
using Common.Domaintypes.Geometrie;
using Common.DomainTypes.Globalization;
using Common.UiServices.Messages;
using Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Core.Hydraulic.Services.TeilstreckenErkennung;
using Core.Hydraulic.Teilstrecken;
using Core.Hydraulic.Teilstrecken.Exceptions;
using Extensions;
using Fließwege;
using Messages.Contracts;
using Messages.Services;
using Model;

internal class DükerValidierungsRegel : AbwasserTeilstreckenModellValidationRule
{
    /// <summary>
    /// Largest allowed length of non-vertical collecting pipe per transport pocket; it sets both
    /// the required count and the distance shown in the warning text.
    /// </summary>
    private static readonly Länge MaxDuekerAbstand = Länge.FromMeter(15d);

    public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen abwasserErfassungsOptionen)
    {
        var resultMessages = new List<IMessage>();
        var vakuumFließwege = teilstreckenModell.Fließwege.OfType<IVakuumFließweg>().ToArray();
        // Paths that share a last downpipe form one group, so each downpipe is reported once;
        // paths with the same key, including a missing one, fall into the same group.
        var fallleitungsGroups = vakuumFließwege.GroupBy((IVakuumFließweg fw) => fw.TryGetLetzteFallleitung());
        foreach (var fallleitungsGroup in fallleitungsGroups)
        {
            // Only the group's first path is read, so segments that appear only on its other paths
            // are not checked; Cast throws if a collecting-pipe segment is not a
            // VakuumTeilstrecke.
            var sammelleitungen = fallleitungsGroup.First().TeilstreckenInFließrichtung.Cast<VakuumTeilstrecke>()
                .Where(ts => ts.Merkmale.TeilstreckenTyp == Core.Hydraulic.Teilstrecken.TeilstreckenTyp.Abwasser.Sammelleitung).ToArray();
            var waagerechtMessages = ValidiereDükerAusrichtung(sammelleitungen).ToArray();
            // Orientation errors take precedence: the count warning is skipped for a group that
            // already has a skewed pocket.
            if (waagerechtMessages.Any())
            {
                resultMessages.AddRange(waagerechtMessages);
            }
            else
            {
                var anzahlMessage = ValidiereDükerAnzahl(sammelleitungen);
                if (anzahlMessage != null)
                    resultMessages.Add(anzahlMessage);
            }
        }

        return resultMessages;
    }

    /// <summary>
    /// Returns a warning if the group has fewer distinct pockets than its non-vertical collecting
    /// length requires, otherwise null.
    /// </summary>
    internal IMessage? ValidiereDükerAnzahl(VakuumTeilstrecke[] sammelleitungen)
    {
        var nichtVertikaleSammelleitungen = sammelleitungen.Where(ts => !ts.OrientierungsTyp.IstVertikalerTyp()).ToArray();

        // Distinct keeps a pocket that sits on several segments from being counted more than once.
        var transportTaschen = nichtVertikaleSammelleitungen.SelectMany(ts => ts.Bauteile)
            .OfType<Core.Hydraulic.Abwasser.Bauteile.Einbauteile.TransportTasche>().Distinct().ToArray();

        Länge gesamtLänge = nichtVertikaleSammelleitungen.Sum(ts => ts.Länge);
        // The required count is rounded down, so 31 m gives floor(31 / 15) = 2 pockets and
        // anything under 15 m requires none.
        var minAnzahl = (double)System.Math.Floor(gesamtLänge.InMeter / MaxDuekerAbstand.InMeter);

        if (transportTaschen.Length < minAnzahl)
        {
            return MessageFactory.CreateMessage(new FehlendesBauteilInTeilstreckenException("TRANSPORTTASCHE",
                nichtVertikaleSammelleitungen,
                DitaTextFactory.AW_FehlendeTransportTasche(MaxDuekerAbstand.GetGlobalDisplayStringInM())), MessageLevel.Warning);
        }

        return null;
    }

    /// <summary>
    /// Runs lazily and yields one error per skewed pocket; the caller materializes it with ToArray.
    /// </summary>
    internal IEnumerable<IMessage> ValidiereDükerAusrichtung(VakuumTeilstrecke[] sammelleitungen)
    {
        // Shared across all segments so that a pocket attached to two segments is checked only
        // once.
        var geprüfteTaschen = new HashSet<Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.TransportTasche>();
        foreach (var teilstrecke in sammelleitungen)
        {
            foreach (var item in teilstrecke.Bauteile.Distinct().OfType<Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.TransportTasche>())
            {
                if (!geprüfteTaschen.Add(item))
                    continue;

                // Inlet and outlet are taken from the segment's design flow direction, which fixes
                // which connection is the other one.
                var eingangsAnschluss = item.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);

                var ausgangsAnschluss = item.GetAnderenAnschluss(eingangsAnschluss);
                // If the offset cannot be computed, the pocket yields no error; the sign is
                // ignored, so a rise or a drop of over 10 mm both count.
                if (VersatzBerechnung.TryBerechneHorizontalenUndVertikalenVersatz(eingangsAnschluss,
                        ausgangsAnschluss, out var horizontalerVersatz, out var vertikalerVersatz) &&
                    System.Math.Abs(vertikalerVersatz.InMilliMeter) > 10.0)
                {
                    yield return MessageFactory.CreateMessage(new Core.PipeNetwork.Model.Bauteile.Exceptions.InvalidBauteilException(
                        item,
                        DitaTextFactory.AW_DuekerNichtWaagerecht()), MessageLevel.Error);
                }
            }
        }
    }
}
