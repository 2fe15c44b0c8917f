/*
 * Checks a drainage design result against ventilation rules and turns each violation into a
 * message. Execute reads the result's sections once and runs three section-based checks: main vent
 * diameter, 90° T-branch joins and 90° bends in air lines. It then runs two flow-path checks for
 * grease lines and concatenates all messages in that order. The checks hold no state and do not
 * depend on one another.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;

public class LüftungsValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
{
    public LüftungsValidierungsRegel()
        : base("Hauptlüftungsvalidierung", "Hauptlüftungsvalidierung")
    {
    }

    public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
    {
        var messages = new List<IMessage>();
        // The cast throws if the result is not a drainage result. ToArray materializes the
        // sections once, so the three checks below do not re-enumerate the source.
        var teilstrecken = ((IAbwasserAuslegungsErgebnis)auslegungsErgebnis).Teilstrecken.ToArray();

        // Undersized main vents are only a Warning, while the grease vent check further down
        // reports the same DN 70 limit as an Error.
        messages.AddRange(ValidiereHauptlüftungAufMindestNennweiteDn70(teilstrecken));
        messages.AddRange(ValidiereLüftungsAbzweige(teilstrecken));
        messages.AddRange(ValidiereLüftungsUmlenkungen(teilstrecken));

        // When Fließwege is null, the null passes through and both grease checks return no
        // messages. OfType drops flow paths that are not drainage flow paths.
        messages.AddRange(ValidiereFettLüftungsleitungenAufMindestDn70(auslegungsErgebnis.Fließwege?.OfType<IAbwasserFließweg>()));
        messages.AddRange(ValidiereFettAnschlussleitungen(auslegungsErgebnis.Fließwege?.OfType<IAbwasserFließweg>()));

        return messages;
    }

    private IEnumerable<IMessage> ValidiereFettAnschlussleitungen(IEnumerable<IAbwasserFließweg>? abwasserFließwege)
    {
        if (abwasserFließwege is null)
        {
            return [];
        }

        var messages = new List<IMessage>();

        // Each grease flow path is summed on its own, so a section lying on two grease paths
        // counts toward both and can be reported twice.
        foreach (var af in abwasserFließwege.Where(af => af.Medium == Common.Domaintypes.Hydraulik.Medium.Fett))
        {
            var fehlerhafteTeilstrecken = new List<AbwasserTeilstrecke>();
            var längeFließwege = Länge.Zero;

            // Only unvented sections of the two grease connection types count, and their lengths
            // are added up along the path.
            foreach (var ts in af.Teilstrecken)
            {
                // prüfe ts nicht belüftet
                if (!ts.AuslegungsFall.GetAbwasserDaten().IstBelüftet
                    && (ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.FettAnschlussleitungderKüchenausrüstung
                        || ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.FettAblauf))
                {
                    fehlerhafteTeilstrecken.Add(ts);
                    längeFließwege += ts.Länge;
                }
            }

            // The comparison is strictly greater than 5 m. For example, unvented sections of 3 m
            // and 2.5 m give 5.5 m and one error naming both, while exactly 5 m passes.
            if (längeFließwege > Länge.FromMeter(5))
            {
                var text = DitaTextFactory.AW_LängeDerFtAnschlussleitungÜberschreitetEineLängeVon5m();
                var message = MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(
                        fehlerhafteTeilstrecken,
                        text
                    ),
                    MessageLevel.Error);

                messages.Add(message);
            }
        }

        return messages;
    }


    private IEnumerable<IMessage> ValidiereFettLüftungsleitungenAufMindestDn70(IEnumerable<IAbwasserFließweg>? abwasserFließwege)
    {
        if (abwasserFließwege is null)
        {
            return [];
        }

        var lüftungsfließwege = abwasserFließwege
            .Where(f => f.Medium == Common.Domaintypes.Hydraulik.Medium.Luft)
            .ToArray();

        // A HashSet, so a vent section shared by several air paths yields one message.
        var fehlerhafteTeilstrecken = new HashSet<Teilstrecke>();

        // On each air flow path, sections are collected in flow direction until the first grease
        // section, and only then are the collected sections kept. A path that never reaches a
        // grease section contributes nothing, and the grease section itself is not added.
        foreach (var fließweg in lüftungsfließwege)
        {
            var removableTeilstrecken = new List<Teilstrecke>();
            foreach (var teilstrecke in fließweg.TeilstreckenInFließrichtung)
            {
                if (teilstrecke.Medium != Common.Domaintypes.Hydraulik.Medium.Luft
                    && teilstrecke.Medium == Common.Domaintypes.Hydraulik.Medium.Fett)
                {
                    // Alle Teilstrecken auf dem Fließweg Luft (Fließweg Abwasser-Fließweg Fett) sind zu prüfen
                    // werden bereits in der Fettanschlussregel geprüft
                    // keine weitere Prüfung notwendig
                    foreach (var removable in removableTeilstrecken)
                    {
                        fehlerhafteTeilstrecken.Add(removable);
                    }

                    break;
                }

                removableTeilstrecken.Add(teilstrecke);
            }
        }

        // The nominal diameter is formatted without decimals for the text, e.g. 56.4 becomes 56.
        return fehlerhafteTeilstrecken
            .Where(teilstrecke => teilstrecke.Rohr.Nennweite < 70)
            .Select(teilstrecke
                => MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(
                        teilstrecke,
                        DitaTextFactory.AW_FettLüftungsleitungKleinerDn70(teilstrecke.Rohr.Nennweite.ToString("F0"))
                    ), MessageLevel.Error))
            .ToList();
    }

    private List<IMessage> ValidiereHauptlüftungAufMindestNennweiteDn70(IEnumerable<AbwasserTeilstrecke> teilstrecken)
    {
        return teilstrecken
            .Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Hauptlüftung)
            .Select(ts => ts)
            .ToArray()
            .Where(teilstrecke => teilstrecke.Rohr.Nennweite < 70)
            .Select(teilstrecke => MessageFactory.CreateMessage(
                new InvalidTeilstreckenException(
                    teilstrecke,
                    DitaTextFactory.AW_HauptlüftungKleinerDn70(teilstrecke.Rohr.Nennweite.ToString("F0"))
                ), MessageLevel.Warning))
            .ToList();
    }

    /// <summary>
    ///     Prüft, ob Lüftungsleitungen über T-Stücke mit einem 90 Grad Abzweig zusammengeführt werden.
    /// </summary>
    internal IEnumerable<IMessage> ValidiereLüftungsAbzweige(IEnumerable<AbwasserTeilstrecke> teilstrecken)
    {
        var relevanteTeilstrecken = teilstrecken.Where(ts => ts.Medium == Common.Domaintypes.Hydraulik.Medium.Luft);
        var verzweigungsSegmente90Grad = new HashSet<AbwasserTstück>();

        // Both ends of each air section are inspected. A T-piece reached from several air sections
        // is collected once through the set and yields a single Error.
        foreach (var teilstrecke in relevanteTeilstrecken)
        {
            // Prüfe die Start- und Endnode der Teilstrecke
            if (Ist90GradAbzweig(teilstrecke.StartNodeVerzweigungsSegment, out var tstückStart) && !verzweigungsSegmente90Grad.Contains(tstückStart))
            {
                verzweigungsSegmente90Grad.Add(tstückStart);
            }
            if (Ist90GradAbzweig(teilstrecke.EndNodeVerzweigungsSegment, out var tstückEnd) && !verzweigungsSegmente90Grad.Contains(tstückEnd))
            {
                verzweigungsSegmente90Grad.Add(tstückEnd);
            }
        }

        // Iterator method: nothing runs until the caller enumerates the result, which Execute does
        // through AddRange.
        foreach (var tstück in verzweigungsSegmente90Grad)
        {
            yield return MessageFactory.CreateMessage(
                new InvalidBauteilExceptionWithoutDeleteQuickFix(
                    tstück,
                    DitaTextFactory.AW_LueftungszusammenFuehrungen()),
                MessageLevel.Error);
        }
    }

    private bool Ist90GradAbzweig(VerzweigungsSegment? segment, out AbwasserTstück? tstück)
    {
        // A null segment, or a main component that is not a drainage T-piece, leaves tstück null
        // and returns false. The out value is also set when the check fails, so callers should
        // rely on the return value.
        tstück = segment?.HauptBauteil as AbwasserTstück;

        // The segment must be the T-piece's branch side, and that branch must be about 90°.
        return tstück is not null
            && tstück.IstAbzweig(segment)
            && Hat90GradAbzweig(tstück);
    }

    private bool Hat90GradAbzweig(AbwasserTstück abwasserTstück)
    {
        // A T-piece with no recorded branch angle never counts as a 90° branch. The comparison is
        // approximate, so angles close to a right angle also match.
        return abwasserTstück.Merkmale.AbzweigWinkel is not null
            && abwasserTstück.Merkmale.AbzweigWinkel.Value.IstUngefährGleich(Winkel.RechterWinkel);
    }

    /// <summary>
    ///     Prüft, ob in einer Lüftungsleitung zu viele 90 Grad Bögen existieren.
    /// </summary>
    private IEnumerable<IMessage> ValidiereLüftungsUmlenkungen(IEnumerable<AbwasserTeilstrecke> teilstrecken)
    {
        var teilstreckenMit90GradUmlenkungen = teilstrecken.Where(ts => ts.Medium == Common.Domaintypes.Hydraulik.Medium.Luft);
        var fehlerhafteTeilstrecken = new HashSet<AbwasserTeilstrecke>();

        foreach (var teilstrecke in teilstreckenMit90GradUmlenkungen)
        {
            // Any air section with at least one 90° bend gets exactly one Error, however many
            // bends it has. Like the branch check, this runs lazily.
            if (teilstrecke.Merkmale.AnzahlWinkel90Grad > 0)
            {
                if (!fehlerhafteTeilstrecken.Contains(teilstrecke))
                {
                    fehlerhafteTeilstrecken.Add(teilstrecke);
                }

                yield return MessageFactory.CreateMessage(
                new InvalidTeilstreckenException(
                    teilstrecke,
                    DitaTextFactory.AW_Lueftungsumlenkung()), MessageLevel.Error);
            }
        }
    }
}
