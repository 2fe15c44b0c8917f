/*
 * Finds pipe sections in wastewater flow paths that would have to be switched to the Frischwasser
 * medium, and reports them together as one warning. PrüfeAufZuKonvertierendeLeitungen calls
 * ErmittleZuKonvertierendeTeilstrecken. That method starts from the last section of each flow path
 * that contains an AnbindungsKanal and walks upstream recursively through the sections feeding
 * into it. The walk shares one memo dictionary across all start sections, so each section is
 * evaluated once. A section is collected when it lies on a chain leading up to a Frischwasser
 * section and passes the section and built-in part checks. Sections that are already Frischwasser
 * are dropped at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken;

/// <summary>
/// Stellt sicher, dass die Sammelleitung als Frischwasser verwendet werden kann
/// </summary>
public class AbwasserNachLüftungValidierungsRegel
{
    /// <summary>
    /// Receives the warning built by PrüfeAufZuKonvertierendeLeitungen; nothing is added when no
    /// section qualifies.
    /// </summary>
    private readonly IMessageCollection _messageCollection;

    public AbwasserNachLüftungValidierungsRegel(IMessageCollection messageCollection)
    {
        _messageCollection = messageCollection;
    }

    /// <summary>
    /// Prüft, ob es Einzelleitungen gibt, die nicht konvertiert werden können.
    /// </summary>
    public void PrüfeAufZuKonvertierendeLeitungen(IEnumerable<IAbwasserFließweg> fließwege)
    {
        var schmutzWasserTeilstrecken =
            ErmittleZuKonvertierendeTeilstrecken(fließwege).ToArray();

        if (schmutzWasserTeilstrecken.Any())
        {
            // The message text receives the number of sections as a string, for example "3" for
            // three sections.
            _messageCollection.Add(
                new SwStattLtTeilstreckenException(schmutzWasserTeilstrecken,
                    DitaTextFactory.AW_SWFTLeitungenOhneAbflussvolumenstrom(
                        schmutzWasserTeilstrecken.Length.ToString())),
                MessageLevel.Warning);
        }
    }

    internal IEnumerable<AbwasserTeilstrecke> ErmittleZuKonvertierendeTeilstrecken(
        IEnumerable<IAbwasserFließweg> fließwege)
    {
        // Reverse().First() takes the most downstream section of each path and throws on a path
        // with no sections. Distinct keeps an end section shared by several paths from being
        // walked twice.
        var letzteTeilstrecken = fließwege
            .Select((IAbwasserFließweg fw) => fw.TeilstreckenInFließrichtung().Reverse().First())
            .Where(ts => ts.Bauteile.OfType<AnbindungsKanal>().Any())
            .Distinct()
            .ToArray();

        // Shared by all start sections, so a branch reached from several end sections is computed
        // only once.
        var besuchteTeilstrecken = new Dictionary<AbwasserTeilstrecke, AbwasserTeilstrecke[]>();
        return letzteTeilstrecken.SelectMany(
                ts => ErmittleInLüftungVerwendbareTeilstrecken(ts, besuchteTeilstrecken))
            .Where(ts => ts.Medium != Medium.Frischwasser)
            .Distinct()
            .ToArray();
    }

    /// <summary>
    /// Returns the usable sections at or upstream of teilstrecke, with teilstrecke itself first
    /// when it is included.
    /// </summary>
    private AbwasserTeilstrecke[] ErmittleInLüftungVerwendbareTeilstrecken(AbwasserTeilstrecke teilstrecke,
        IDictionary<AbwasserTeilstrecke, AbwasserTeilstrecke[]> besuchteTeilstrecken)
    {
        if (besuchteTeilstrecken.TryGetValue(teilstrecke, out var verwendbareTeilstrecken))
        {
            return verwendbareTeilstrecken;
        }

        // Placeholder set before recursing, so a cycle back to this section yields an empty result
        // instead of endless recursion. The entry is overwritten once the real result is known.
        besuchteTeilstrecken.Add(teilstrecke, Array.Empty<AbwasserTeilstrecke>());

        var einfließendeTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken
            .Cast<AbwasserTeilstrecke>().ToArray();
        var nichtInLüftungVerwendbareAbwasserTeilstrecken =
            einfließendeTeilstrecken.Where(ts => ts.Medium != Medium.Frischwasser);
        var inLüftungVerwendbareFrischwasserTeilstrecken =
            einfließendeTeilstrecken.Where(ts => ts.Medium == Medium.Frischwasser);
        var nachgelagerteTeilstrecken = nichtInLüftungVerwendbareAbwasserTeilstrecken
            .Concat(inLüftungVerwendbareFrischwasserTeilstrecken);

        var abweichendeTeilstrecken = new Dictionary<AbwasserTeilstrecke, IEnumerable<AbwasserTeilstrecke>>();
        foreach (var nachgelagerteTs in nachgelagerteTeilstrecken)
        {
            var weitereTeilstrecken =
                ErmittleInLüftungVerwendbareTeilstrecken(nachgelagerteTs, besuchteTeilstrecken).ToArray();

            // A Frischwasser upstream section is always recorded as containing itself, so it never
            // blocks its downstream section in the All check below.
            if (nachgelagerteTs.Medium == Medium.Frischwasser && !weitereTeilstrecken.Contains(nachgelagerteTs))
            {
                abweichendeTeilstrecken.Add(nachgelagerteTs, new[] { nachgelagerteTs });
            }
            else
            {
                abweichendeTeilstrecken.Add(nachgelagerteTs, weitereTeilstrecken);
            }
        }

        verwendbareTeilstrecken = abweichendeTeilstrecken.SelectMany(kv => kv.Value).Distinct().ToArray();

        // Example: A (Schmutzwasser) is fed only by leaf B (Frischwasser). B yields [B], so A gets
        // {B:[B]}, the check passes, and if A qualifies the result is [A, B]. After the final
        // filter, only A is reported. A non-Frischwasser leaf yields an empty result and ends the
        // chain.
        if (verwendbareTeilstrecken.Any() || teilstrecke.Medium == Medium.Frischwasser)
        {
            if (abweichendeTeilstrecken.All(k => k.Value.Contains(k.Key)) //keine Frischwasserleitung im Verlauf
                && IstTeilstreckeInLüftungVerwendbar(teilstrecke))
            {
                verwendbareTeilstrecken = new[] { teilstrecke }.Concat(verwendbareTeilstrecken).ToArray();
            }
        }

        besuchteTeilstrecken[teilstrecke] = verwendbareTeilstrecken;
        return verwendbareTeilstrecken;
    }

    private bool IstTeilstreckeInLüftungVerwendbar(AbwasserTeilstrecke teilstrecke)
    {
        if (teilstrecke.Medium == Medium.Frischwasser)
        {
            return true;
        }

        // Both spellings of the Schmutzwasser medium are accepted; every other medium is rejected.
        if (teilstrecke.Medium != Medium.SchmutzWasser &&
            teilstrecke.Medium != Medium.Schmutzwasser)
        {
            return false;
        }

        // A missing TeilstreckenTyp counts as not usable, just like a non-wastewater type.
        if (teilstrecke.Merkmale.TeilstreckenTyp?.IsAbwasser() != true)
        {
            return false;
        }

        if (teilstrecke.Einbauteile.Any(eb => !IstEinbauteilInLüftungVerwendbar(eb)))
        {
            return false;
        }

        return true;
    }

    private bool IstEinbauteilInLüftungVerwendbar(Einbauteil einbauteil)
    {
        var hauptBauteil = einbauteil.HauptBauteil;

        // EntwässerungsObjekt and AbwasserHebeAnlageBase main parts exclude the section, and this
        // is checked before the cases that pass.
        if (hauptBauteil is EntwässerungsObjekt or AbwasserHebeAnlageBase)
        {
            return false;
        }

        if (hauptBauteil is PipeSegment or BrandSchutzManschette || hauptBauteil.IstGeneriertesBauteil)
        {
            return true;
        }

        // Any other part passes only if each of its connections has the medium Undefined or
        // Frischwasser.
        if (einbauteil.Anschlüsse.Any(a => a.Medium != Medium.Undefined && a.Medium != Medium.Frischwasser))
        {
            return false;
        }

        return true;
    }
}
