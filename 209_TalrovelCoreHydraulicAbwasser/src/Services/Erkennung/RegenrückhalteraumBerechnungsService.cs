/*
 * Computes retention-space results for stormwater sections that hold a Regenrückhalteraum and
 * reports input and result problems to the message collection. UpdateRegenrückhalteraumErgebnisse
 * first gets the drainage areas per section from the area service. It then takes each distinct
 * stormwater section on a stormwater or combined-water flow path that carries a retention space.
 * For each one it checks the inputs and builds a result from the connected areas and the rain
 * intensities for the fixed return period. It stores the result on the component and then checks
 * it, so ValidiereErgebnis always sees the value just assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung
{
    internal class RegenrückhalteraumBerechnungsService
    {
        private const int Jährlichkeit = 2;

        private readonly RegenwasserOptionen _regenwasserOptionen;
        private readonly TeilstreckenEntwässerungsflächenService _teilstreckenEntwässerungsflächenService;
        private readonly IMessageCollection _messageCollection;

        public RegenrückhalteraumBerechnungsService(RegenwasserOptionen regenwasserOptionen, TeilstreckenEntwässerungsflächenService teilstreckenEntwässerungsflächenService, IMessageCollection messageCollection)
        {
            _regenwasserOptionen = regenwasserOptionen;
            _teilstreckenEntwässerungsflächenService = teilstreckenEntwässerungsflächenService;
            _messageCollection = messageCollection;
        }

        public void UpdateRegenrückhalteraumErgebnisse(IEnumerable<IAbwasserFließweg> fließwege)
        {
            // Materialised once because the flow paths are enumerated twice: by the area service
            // and by the section query below.
            var validFließwege = fließwege as IAbwasserFließweg[] ?? fließwege.ToArray();

            var einzugsgebiete = _teilstreckenEntwässerungsflächenService.BerechneEntwässerungflächen(validFließwege);

            // Distinct keeps a section shared by several flow paths from being computed twice;
            // only sections whose own medium is Regenwasser qualify, even on a Mischwasser path.
            foreach (var ts in validFließwege.Where(fw => fw.Medium is Medium.Regenwasser or Medium.Mischwasser)
                         .SelectMany(fw => fw.Teilstrecken).Where(ts => ts.Medium == Medium.Regenwasser).Distinct().ToArray()
                         .Where(ts => ts.Bauteile.OfType<Regenrückhalteraum>().Any()))
            {
                // Single throws if a section carries more than one Regenrückhalteraum, so at most
                // one per section is a precondition.
                var regenrückhalteraum = ts.Bauteile.OfType<Regenrückhalteraum>().Single();

                // Invalid input skips the section, and its previous Ergebnis stays untouched.
                if (!ValidiereInput(regenrückhalteraum)) continue;

                // The indexer throws if the area service did not register this section, so every
                // selected section must lie on a flow path the area service processed.
                var angeschlosseneFlächen = einzugsgebiete[ts];

                var regenrückhalteraumErgebnis = BerechneRegenrückhalteraum(regenrückhalteraum, angeschlosseneFlächen);

                regenrückhalteraum.Ergebnis = regenrückhalteraumErgebnis;

                ValidiereErgebnis(regenrückhalteraum);
            }
        }

        /// <summary>
        /// Both checks always run, so a component missing both values gets two error messages; the
        /// result is true only when both values are present.
        /// </summary>
        internal bool ValidiereInput(Regenrückhalteraum regenrückhalteraum)
        {
            if (regenrückhalteraum.Merkmale.Drosselabfluss == null)
            {
                _messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(regenrückhalteraum,
                    DitaTextFactory.AW_RegenrueckhalteraumDrosselabflussFehlt()), MessageLevel.Error);
            }

            if (regenrückhalteraum.Merkmale.Regenrückhalteraum == null)
            {
                _messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(regenrückhalteraum,
                    DitaTextFactory.AW_RegenrueckhalteraumVolumenFehlt()), MessageLevel.Error);
            }

            return regenrückhalteraum.Merkmale.Drosselabfluss is not null && regenrückhalteraum.Merkmale.Regenrückhalteraum is not null;
        }

        /// <summary>
        /// Ergebnis is null when the calculation was rejected, and then no warning is added.
        /// </summary>
        internal void ValidiereErgebnis(Regenrückhalteraum regenrückhalteraum)
        {
            var regenrückhalteraumErgebnis = regenrückhalteraum.Ergebnis;

            // A negative reserve triggers a warning naming the provided retention volume and the
            // required minimum volume, both shown in cubic metres.
            if (regenrückhalteraumErgebnis is not null && regenrückhalteraumErgebnis.VolumenReserve < Volumen.Zero)
            {
                _messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(regenrückhalteraum,
                    DitaTextFactory.AW_RegenrueckhalteraumZuKlein(regenrückhalteraumErgebnis.RegenrückhalteVolumen.GetGlobalDisplayStringInM3(),
                        regenrückhalteraumErgebnis.VrrrMind.Vrrr.GetGlobalDisplayStringInM3())), MessageLevel.Warning);
            }
        }

        /// <summary>
        /// The area details stay a lazy query over ErzeugeDetails and may contain null entries for
        /// areas without a usable runoff coefficient.
        /// </summary>
        private RegenrückhalteraumErgebnis? BerechneRegenrückhalteraum(Regenrückhalteraum regenrückhalteraum, IEnumerable<Entwässerungsfläche> angeschlosseneFlächen)
        {
            var entwässerungsflächenDetails = angeschlosseneFlächen.Select(ErzeugeDetails);
            // Only rain intensities for return period 2 are used; if none exist, the array is
            // empty, no error is raised, and the calculation proceeds.
            var regenspenden = _regenwasserOptionen.RegenspendenInfos
                .Where(r => r.Jährlichkeit == Jährlichkeit).Select(r => new RegenspendeVonRegendauer(r.RegendauerInMinuten, r.Regenspende))
                .ToArray();

            // Example: if 3 of 10 intensities for return period 2 are zero or negative, the error
            // passes "3", "10" and "2", and no result is produced.
            var ungültigeRegenspendenAnzahl = regenspenden.Count(r => r.RegenSpende.InLtrProSekHa <= 0);
            if (ungültigeRegenspendenAnzahl > 0)
            {
                _messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(regenrückhalteraum,
                    DitaTextFactory.AW_KeineRegenspendeRRR(ungültigeRegenspendenAnzahl.ToString(), regenspenden.Length.ToString(), Jährlichkeit.ToString())), MessageLevel.Error);

                return null;
            }

            // The null-forgiving operators rely on ValidiereInput having confirmed both values
            // before this call.
            return new RegenrückhalteraumErgebnis(regenrückhalteraum.Merkmale.Drosselabfluss!.Value, Jährlichkeit, 
                regenrückhalteraum.Merkmale.Zuschlagsfaktor, regenrückhalteraum.Merkmale.Regenrückhalteraum!.Value, entwässerungsflächenDetails, regenspenden);
        }

        /// <summary>
        /// Returns null when the area has no coefficient id or the id is not found among the
        /// standard or custom coefficients; a missing area size counts as zero.
        /// </summary>
        private EntwässerungsflächenDetails? ErzeugeDetails(Entwässerungsfläche entwässerungsfläche)
        {
            if (string.IsNullOrEmpty(entwässerungsfläche.AbflussBeiwertId)) return null;
            if (!AbflussbeiwertUtils.TryGet(entwässerungsfläche.AbflussBeiwertId, _regenwasserOptionen.CustomAbflussbeiwerte, out var abflussbeiwertDetails)) return null;

            return new EntwässerungsflächenDetails(
                entwässerungsfläche.EindeutigeBezeichnung,
                entwässerungsfläche.Fläche ?? Fläche.Zero,
                entwässerungsfläche.AbflussBeiwertId,
                abflussbeiwertDetails.Name,
                abflussbeiwertDetails.MittlererAbflussbeiwertCm,
                abflussbeiwertDetails.IstFreiflächenWert);
        }
    }
}
