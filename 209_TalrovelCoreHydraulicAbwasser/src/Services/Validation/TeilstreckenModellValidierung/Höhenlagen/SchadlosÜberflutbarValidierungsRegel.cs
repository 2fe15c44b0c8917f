/*
 * Checks whether backed-up water in a rainwater-compatible channel or ground-pipe system can leave
 * onto surfaces that tolerate flooding. Starting from the last section of the first flow path, it
 * gathers open manholes and other lidded components upstream until a backflow-protecting component
 * ends the search. It then groups them by lid height and tries the heights from the lowest upward.
 * The first height where a component resolves to a known free area decides the result: warnings
 * for each area that is not harmlessly floodable, otherwise one success message per area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Höhenlagen
{
    internal class SchadlosÜberflutbarValidierungsRegel
    {
        /// <summary>
        /// Source of the free areas, matched against the designation stored on each lidded
        /// component.
        /// </summary>
        private readonly IReadOnlyEntwässserungsflächenCollection _entwässserungsflächenRepository;

        public SchadlosÜberflutbarValidierungsRegel(IReadOnlyEntwässserungsflächenCollection entwässserungsflächenRepository)
        {
            _entwässserungsflächenRepository = entwässserungsflächenRepository;
        }

        /// <summary>
        /// Returns an empty list when the last section is neither Regenwasser nor
        /// rainwater-compatible, is not a channel or ground pipe, or holds no AnbindungsKanal.
        /// </summary>
        internal IEnumerable<IMessage> ÜberprüfeObSchadlosÜberflutbar(IAbwassersystem freispiegelSystem)
        {
            var errors = new List<IMessage>();

            // Only the first flow path is examined, and First and Last throw if there is no flow
            // path or it has no sections.
            var lastTeilstreckainKanalnetz = (AbwasserTeilstrecke)freispiegelSystem.Fließwege.First().TeilstreckenInFließrichtung.Cast<AbwasserTeilstrecke>().Last();

            if (lastTeilstreckainKanalnetz.Medium != Talrovel.Common.Domaintypes.Hydraulik.Medium.Regenwasser && !lastTeilstreckainKanalnetz.Medium.IstRegenwasserKompatiblesMedium())
            {
                return errors;
            }

            if (!lastTeilstreckainKanalnetz.Merkmale.TeilstreckenTyp.IstKanalOderGrundleitung())
            {
                return errors;
            }

            if (lastTeilstreckainKanalnetz.Bauteile.Cast<IRohrnetzBauteil>().OfType<AnbindungsKanal>().FirstOrDefault() == null)
            {
                return errors;
            }

            var offeneSchächte = ErmittleOffeneSchächte(lastTeilstreckainKanalnetz);

            // Distinct drops components reached twice through different upstream branches, and the
            // ascending order makes the lowest lid height the first candidate exit.
            var sortedGruopedSchächte = offeneSchächte.Distinct().ToArray()
                                                      .GroupBy(s => s.Deckelhöhe.Value)
                                                      .OrderBy(g => g.Key).ToArray();

            // Declared outside the loop, but the loop breaks as soon as it gains an entry, so it
            // only ever holds exits from a single height.
            var gefundeneAustritte = new List<Tuple<IBauteilHatDeckelHöhe, Freifläche>>();

            foreach (var sortedGruppe in sortedGruopedSchächte)
            {
                var errorsFürSchächteOhneFreifläche = new List<IMessage>();

                foreach (var schacht in sortedGruppe)
                {
                    var gefundeneFreifläche = TryErmittleFreifläche(schacht, errorsFürSchächteOhneFreifläche);

                    if (gefundeneFreifläche != null)
                    {
                        gefundeneAustritte.Add(new Tuple<IBauteilHatDeckelHöhe, Freifläche>(schacht, gefundeneFreifläche));
                    }
                }

                // Area lookup messages are kept for every height tried, including the deciding
                // one.
                errors.AddRange(errorsFürSchächteOhneFreifläche);

                // Example: lids at 100.5 and 101.2; if no component at 100.5 has a resolvable
                // area, its messages are added and 101.2 is tried next.
                if (gefundeneAustritte.Any())
                {
                    errors.AddRange(ValidiereAustritteAufEinerHöhe(gefundeneAustritte, errorsFürSchächteOhneFreifläche));
                    break;
                }
            }

            return errors;
        }

        /// <summary>
        /// Walks upstream recursively: the section's components are scanned in reverse order, and
        /// the first backflow-protecting component ends the search. That component is still added
        /// first if it has a lid, and incoming sections are searched only when none is found.
        /// </summary>
        internal IEnumerable<IBauteilHatDeckelHöhe> ErmittleOffeneSchächte(Teilstrecke teilstrecke)
        {
            var offeneSchächte = new List<IBauteilHatDeckelHöhe>();

            // A section that is not a channel or ground pipe yields nothing, so branches above it
            // are never reached.
            if (!teilstrecke.Merkmale.TeilstreckenTyp.IstKanalOderGrundleitung())
            {
                return offeneSchächte;
            }

            var abfließendeBauteile = teilstrecke.Bauteile.Reverse().ToArray();

            foreach (var abfließendesBauteil in abfließendeBauteile)
            {
                if (abfließendesBauteil is IBauteilHatDeckelHöhe deckelBauteil)
                {
                    // A lidded component that is not a shaft always counts as open, while a shaft
                    // counts only when IstOffenerSchacht is set.
                    if (!(deckelBauteil is ISchacht schacht) || schacht.IstOffenerSchacht)
                    {
                        offeneSchächte.Add(deckelBauteil);
                    }
                }

                if (abfließendesBauteil is IGegenRückstauSicherndesBauteil)
                {
                    return offeneSchächte;
                }
            }

            foreach (var eingehendeTeilstrecke in teilstrecke.AuslegungsFall.EingehendeTeilstrecken)
            {
                offeneSchächte.AddRange(ErmittleOffeneSchächte(eingehendeTeilstrecke));
            }

            return offeneSchächte;
        }

        /// <summary>
        /// A missing designation adds an Information message and an unknown one adds a Warning;
        /// both return null so the component is not used as an exit.
        /// </summary>
        private Freifläche TryErmittleFreifläche(IBauteilHatDeckelHöhe schacht, List<IMessage> errors)
        {
            var freiflächenId = schacht.Entwässerungsflächenbezeichnung;

            if (string.IsNullOrEmpty(freiflächenId))
            {
                errors.Add(MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(schacht, DitaTextFactory.AW_BauteilOhneFreiflaeche(schacht.DisplayName)), MessageLevel.Information));

                return null;
            }

            var gefundeneFreifläche = _entwässserungsflächenRepository.Freiflächen.FirstOrDefault(fl => fl.EindeutigeBezeichnung == freiflächenId);

            if (gefundeneFreifläche == null)
            {
                errors.Add(MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(schacht, DitaTextFactory.AW_UngueltigeDachflaechenReferenz(freiflächenId)), MessageLevel.Warning));

                return null;
            }

            return gefundeneFreifläche;
        }

        private IEnumerable<IMessage> ValidiereAustritteAufEinerHöhe(List<Tuple<IBauteilHatDeckelHöhe, Freifläche>> gefundeneAustritte, IEnumerable<IMessage> messagesFürSchächteOhneFreifläche)
        {
            var meldungen = new List<IMessage>();

            // Any area at this height that is not harmlessly floodable yields warnings only, and
            // no success messages are created.
            var nichtSchadlosÜberflutbareFlächen = gefundeneAustritte.Where(a => !a.Item2.IstSchadlosÜberflutbar).ToArray();

            if (nichtSchadlosÜberflutbareFlächen.Any())
            {
                // One warning per free area, listing every component that drains onto it.
                foreach (var group in nichtSchadlosÜberflutbareFlächen.GroupBy(t => t.Item2))
                {
                    var schädlicheSchächte = group.Select(x => x.Item1).ToArray();

                    meldungen.Add(MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(schädlicheSchächte, DitaTextFactory.AW_NichtSchadloseUeberflutung(group.Key.EindeutigeBezeichnung)), MessageLevel.Warning));
                }
            }
            else if (!messagesFürSchächteOhneFreifläche.Any())
            {
                foreach (var group in gefundeneAustritte.GroupBy(t => t.Item2))
                {
                    var schädlicheSchächte = group.Select(x => x.Item1).ToArray();

                    meldungen.Add(MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(schädlicheSchächte, DitaTextFactory.AW_Rueckstau_Success(group.Key.EindeutigeBezeichnung)), MessageLevel.Success));
                }
            }

            return meldungen;
        }
    }
}
