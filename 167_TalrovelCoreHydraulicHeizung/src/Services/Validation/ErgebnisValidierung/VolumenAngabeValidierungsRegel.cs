/*
 * Warns about fittings with content whose volume is zero inside thermal circulation systems that
 * contain a heating membrane expansion vessel. Execute collects the main components of such
 * fittings across all systems into one set and turns them into a single warning that states their
 * count. ValidiereZirkulationsAnlage skips a system unless one of its terminal flow paths ends in
 * such a vessel.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung;

internal class VolumenAngabeValidierungsRegel : HeizungErgebnisValidierungsRegel
{
    public VolumenAngabeValidierungsRegel() :
        base("Volumen-Angabe-Validierung", "Prüft, ob das Volumen für alle relevanten Heizungsbauteile angegeben ist.")
    {
    }

    public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
    {
        // A set, so a main component reached through several fittings or systems is reported and
        // counted once.
        var fehlerhafteBauteile = new HashSet<IRohrnetzBauteil>();
        foreach (var zirkulationsAnlage in heizungsAuslegungsErgebnis.ThermischeZirkulationsAnlagen)
        {
            ValidiereZirkulationsAnlage(zirkulationsAnlage, fehlerhafteBauteile);
        }

        // Produces either no message or exactly one, whose text carries the number of distinct
        // components, for example "3".
        return fehlerhafteBauteile.Any()
            ? [MessageFactory.CreateMessage(
                new InvalidBauteilExceptionWithoutDeleteQuickFix(fehlerhafteBauteile, DitaTextFactory.FehlendeVolumenAngabe(fehlerhafteBauteile.Count.ToString()), null), MessageLevel.Warning)]
            : [];
    }

    private void ValidiereZirkulationsAnlage(IThermischeZirkulationsAnlage zirkulationsAnlage,
        HashSet<IRohrnetzBauteil> fehlerhafteBauteile)
    {
        // Only systems with an expansion vessel at the end of a terminal flow path need volumes,
        // so all other systems are skipped entirely.
        var endständigeFließwegeMitMembranAusdehnungsGefäß = zirkulationsAnlage.EndständigeFließwege.Any(fw => fw.GetEndbauteil() is HeizungsMembranAusdehnungsGefäß);
        if (!endständigeFließwegeMitMembranAusdehnungsGefäß)
        {
            return;
        }
        foreach (var einbauteilMitInhalt in zirkulationsAnlage.Teilstrecken.SelectMany(ts => ts.Einbauteile.OfType<IEinbauteilMitInhalt>()).ToArray())
        {
            var relevantesRohrnetzBauteil = einbauteilMitInhalt.HauptBauteil;

            // Skips components that are already flagged; the set would ignore the duplicate
            // anyway.
            if (fehlerhafteBauteile.Contains(relevantesRohrnetzBauteil))
            {
                continue;
            }

            // Only a volume exactly equal to zero is treated as missing, so any non-zero value
            // passes.
            if (einbauteilMitInhalt.Inhalt == Common.Domaintypes.Geometrie.Volumen.Zero)
            {
                fehlerhafteBauteile.Add(relevantesRohrnetzBauteil);
            }
        }
    }
}
