/*
 * Checks a drainage design result for cleaning openings and shafts, and returns warnings and
 * errors as messages. Execute casts the result to IAbwasserAuslegungsErgebnis and runs five checks
 * in a fixed order, appending their messages. The checks cover fall-line chains that end in a
 * gravity collecting line, gravity collecting lines, ground and sewer connection lines, the
 * distance from the sewer connection to the first shaft, and open shafts inside buildings. Each
 * check reads the Teilstrecken, Fließwege or Abwassersysteme of the result and compares counts of
 * IBauteilHatFunktionEinerReinigungsÖffnung or ISchacht components against length limits held in
 * readonly fields. The checks share no mutable state, so their order only decides the order of the
 * messages.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    public class ReinigungsöffnungUndSchachtValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
    {
        /// <summary>
        /// Length step for straight ground or sewer connection lines with a nominal size above 150
        /// that are marked IstAußerhalbVonGebäudenOderKanalleitung: one opening per full 60 m.
        /// </summary>
        private readonly Länge _maximaleLängeVonGrundLeitungenOhneRichtungsänderungenReinigungsÖffnungAbDn200 = Länge.FromMeter(60);
        /// <summary>
        /// Length step for all other straight ground or sewer connection lines: one opening per
        /// full 40 m.
        /// </summary>
        private readonly Länge _maximaleLängeVonGrundLeitungenOhneRichtungsänderungenReinigungsÖffnungBisDn150 = Länge.FromMeter(40);
        /// <summary>
        /// Length step for ground or sewer connection lines with at least one change of direction:
        /// one opening per full 20 m.
        /// </summary>
        private readonly Länge _maximaleLängeVonGrundLeitungenOhneReinigungsÖffnung = Länge.FromMeter(20);
        /// <summary>
        /// Length step for gravity collecting lines: one opening per full 20 m.
        /// </summary>
        private readonly Länge _maximaleLängeVonSammelleitungen = Länge.FromMeter(20);
        /// <summary>
        /// Largest summed length allowed from the segment with the sewer connection to the first
        /// segment holding a shaft. Exactly 15 m still passes because the check uses a strict
        /// greater-than.
        /// </summary>
        private readonly Länge _maximaleLängeZwischenKanalAnschlussUndSchacht = Länge.FromMeter(15);

        /// <summary>
        /// Passes the class name as both base arguments.
        /// </summary>
        public ReinigungsöffnungUndSchachtValidierungsRegel() : base(nameof(ReinigungsöffnungUndSchachtValidierungsRegel), nameof(ReinigungsöffnungUndSchachtValidierungsRegel))
        {
        }

        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            var result = new List<IMessage>();
            // Throws InvalidCastException when the result is of another type, because every check
            // below relies on the drainage-specific members.
            var abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

            // Messages are appended in this order, so fall-line warnings always come first in the
            // returned list.
            result.AddRange(ValidiereFalleitungsTeilstreckenKetten(abwasserAuslegungsErgebnis.Fließwege));
            result.AddRange(ValidiereSammelleitungen(abwasserAuslegungsErgebnis));
            result.AddRange(ValidiereGrundleitungenUndKanalanschlussleitungen(abwasserAuslegungsErgebnis));
            result.AddRange(ValidiereSchachtAbstandVonAnbindungsKanal(abwasserAuslegungsErgebnis));
            result.AddRange(ValidiereOffeneSchächte(abwasserAuslegungsErgebnis.Teilstrecken));
            return result;
        }

        /// <summary>
        /// Hands every Teilstrecke of the result to the per-segment check. That check, not this
        /// loop, drops segments that are not gravity collecting lines.
        /// </summary>
        private IEnumerable<IMessage> ValidiereSammelleitungen(IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
        {
            var result = new List<IMessage>();
            var sammelLeitungen = abwasserAuslegungsErgebnis.Teilstrecken;

            foreach (var teilstrecke in sammelLeitungen)
            {
                var validationResult = ValidiereReinigungsÖffnungenInSammelleitung(teilstrecke);
                result.AddRange(validationResult);
            }

            return result;
        }

        /// <summary>
        /// Hands every Teilstrecke to the per-segment check, which ignores all types other than
        /// sewer connection lines and gravity ground lines.
        /// </summary>
        private IEnumerable<IMessage> ValidiereGrundleitungenUndKanalanschlussleitungen(IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
        {
            var result = new List<IMessage>();
            var grundleitungenUndKanalanschlussleitungen = abwasserAuslegungsErgebnis.Teilstrecken;

            foreach (var teilstrecke in grundleitungenUndKanalanschlussleitungen)
            {
                var validationResult = ValidiereReinigungsÖffnungenInGrundleitungenUndKanalanschlussleitungen(teilstrecke);
                result.AddRange(validationResult);
            }

            return result;
        }

        /// <summary>
        /// Groups plain Abwasser segments of the free-surface Fließwege into chains. It warns for
        /// each chain that feeds a gravity collecting line but has no cleaning opening near its
        /// lower end.
        /// </summary>
        internal IEnumerable<IMessage> ValidiereFalleitungsTeilstreckenKetten(IEnumerable<IAbwasserFließweg> fließwege)
        {
            var freiSpiegelFließwege = fließwege.OfType<IFreispiegelFließweg>();
            var result = new List<IMessage>();

            // The predicate passed here selects the segments typed Abwasser as chain members.
            var dictionary = TeilstreckenTypKettenErkennungsService.ErkenneTeilstreckenTypDictionary(
                freiSpiegelFließwege,
                ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser);
            var teilstreckenKetten = TeilstreckenTypKettenErkennungsService.GetKetten(dictionary);

            foreach (var teilstreckenKette in teilstreckenKetten)
            {
                // Last() throws on an empty chain. A chain is skipped unless its last segment has
                // at least one outgoing gravity collecting line, so chains ending elsewhere are
                // never checked.
                if (!teilstreckenKette.Teilstrecken.Last().AuslegungsFall.AbgehendeTeilstrecken.Any(ts =>
                        ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.AbwasserSammelleitungSchwerkraft))
                    continue;

                var validationResult = PrüfeObFallleitungsKetteAmEndeEineReinigungsöffnungEnthält(teilstreckenKette.Teilstrecken);
                if (validationResult is not null)
                {
                    result.Add(validationResult);
                }
            }
            return result;
        }

        /// <summary>
        /// Walks the chain upwards from its lower end, then appends the unbranched downstream
        /// collecting lines. It warns only if none of the gathered segments carries a
        /// cleaning-opening component.
        /// </summary>
        private IMessage? PrüfeObFallleitungsKetteAmEndeEineReinigungsöffnungEnthält(IEnumerable<AbwasserTeilstrecke> fallleitungsTeilstrecken)
        {
            var ketteBestehendAusFallleitungenUndSammelleitungen = new List<Teilstrecke>();

            // Reversing puts the lowest segment first, so the walk starts at the chain end.
            var reverseFallleitungsTeilstrecken = fallleitungsTeilstrecken.Reverse()
                .ToArray();

            foreach (var fallleitung in reverseFallleitungsTeilstrecken)
            {
                // Each segment is added before the branch test, so the segment where several lines
                // join is still part of the checked stretch and the walk stops there. Example: for
                // chain A, B, C where B has two incoming segments, the list becomes C, B.
                ketteBestehendAusFallleitungenUndSammelleitungen.Add(fallleitung);

                //wenn Fallrohr Verzweigung hat dann Funktionsendpunkt erreicht
                if (((Teilstrecke)fallleitung).AuslegungsFall.EingehendeTeilstrecken.Count() > 1)
                {
                    break;
                }
            }

            // Starts from the lowest fall-line segment. Because it is typed Abwasser, it is not
            // added twice, and only its single downstream path is followed. First() throws if the
            // chain was empty.
            var abgehendeSammelleitungen = ErmittleAbgehendeSammelleitungenOhneVerzweigung(reverseFallleitungsTeilstrecken.First());
            ketteBestehendAusFallleitungenUndSammelleitungen.AddRange(abgehendeSammelleitungen);

            if (!ketteBestehendAusFallleitungenUndSammelleitungen
                    .SelectMany(t => t.Einbauteile.OfType<IBauteilHatFunktionEinerReinigungsÖffnung>())
                    .ToArray()
                    .Any())
            {
                // The warning lists the whole gathered stretch, fall lines and collecting lines
                // together, as the affected segments.
                return MessageFactory.CreateMessage(
                    new FehlendesBauteilInTeilstreckenException(
                        "REINIGUNGSOEFFNUNG_RUND",
                        ketteBestehendAusFallleitungenUndSammelleitungen,
                        DitaTextFactory.ReinigungsrohreAmEndeDerFallleitung()
                    ),
                    MessageLevel.Warning);
            }

            return null;
        }
        /// <summary>
        /// Recursively follows an unbranched path and returns the gravity collecting lines on it.
        /// It stops at a segment of another type (nothing added), at a collecting line without
        /// exactly one incoming segment (not added), or at a segment without exactly one outgoing
        /// segment (added if it is a collecting line). Abwasser segments are passed through but not
        /// added. Example: fall line F feeds S1, S1 has one incoming and one outgoing S2, and S2
        /// has two incoming, which gives [S1].
        /// </summary>
        private IEnumerable<Teilstrecke> ErmittleAbgehendeSammelleitungenOhneVerzweigung(Teilstrecke teilstrecke)
        {
            if (teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.AbwasserSammelleitungSchwerkraft &&
                teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser)
            {
                return Enumerable.Empty<Teilstrecke>();
            }

            //maximale Kette stückweise zusammentackern
            if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.AbwasserSammelleitungSchwerkraft &&
                teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count() != 1)
            {
                return Enumerable.Empty<Teilstrecke>();
            }

            var ketteBestehendAusSammelleitungen = new List<Teilstrecke>();

            if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.AbwasserSammelleitungSchwerkraft)
                ketteBestehendAusSammelleitungen.Add(teilstrecke);

            // ToArray lets the count test and the Single call below read one snapshot of the
            // outgoing segments.
            var teilstreckenAbgehend = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.ToArray();

            if (teilstreckenAbgehend.Length != 1)
            {
                return ketteBestehendAusSammelleitungen;
            }

            ketteBestehendAusSammelleitungen.AddRange(ErmittleAbgehendeSammelleitungenOhneVerzweigung(teilstreckenAbgehend.Single()));

            return ketteBestehendAusSammelleitungen;
        }

        /// <summary>
        /// Requires at least one cleaning opening per full 20 m of a gravity collecting line and
        /// returns one error if there are fewer. Pressure drainage media and all other segment
        /// types are exempt. Example: 45 m gives Floor(45 / 20) = 2, so one opening produces the
        /// error and two do not. A line shorter than 20 m never needs one.
        /// </summary>
        internal IEnumerable<IMessage> ValidiereReinigungsÖffnungenInSammelleitung(AbwasserTeilstrecke teilstrecke)
        {
            if (teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.AbwasserSammelleitungSchwerkraft ||
                teilstrecke.Medium == Common.Domaintypes.Hydraulik.Medium.Druckentwässerungswasser ||
                teilstrecke.Medium.IstDruckentwässerungsMedium())
            {
                return Enumerable.Empty<IMessage>();
            }

            var länge = teilstrecke.Länge;

            var reinigungsÖffnungen =
                teilstrecke
                    .Einbauteile
                    .OfType<IBauteilHatFunktionEinerReinigungsÖffnung>()
                    .ToArray();
            var result = new List<IMessage>();

            if (Math.Floor(länge.InMeter / _maximaleLängeVonSammelleitungen.InMeter) > reinigungsÖffnungen.Length)
            {
                var message = MessageFactory.CreateMessage(
                    new FehlendesBauteilInTeilstreckenException(
                        "REINIGUNGSOEFFNUNG_RUND",
                        new[] { teilstrecke },
                        DitaTextFactory.ReinigungsverschlüsseAlle20Meter()),
                    MessageLevel.Error);

                result.Add(message);
            }

            return result;
        }

        /// <summary>
        /// Checks sewer connection lines and gravity ground lines against one of three length
        /// steps, chosen by direction changes, nominal size and location. It returns at most one
        /// error per segment.
        /// </summary>
        internal IEnumerable<IMessage> ValidiereReinigungsÖffnungenInGrundleitungenUndKanalanschlussleitungen(AbwasserTeilstrecke teilstrecke)
        {
            if (teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.AbwasserKanalAnschlussleitung && teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.AbwasserGrundleitungSchwerkraft)
                return Enumerable.Empty<IMessage>();

            // Any change of direction selects the 20 m step, whatever the nominal size.
            var istUmgelenkteKanalleitung = teilstrecke.Merkmale.GetUmlenkungsAnzahl() > 0;
            var länge = teilstrecke.Länge;
            // A Nennweite above 150 can use the 60 m step; 150 and below always fall to the 40 m
            // step.
            var istDn200Min = teilstrecke.Rohr.Nennweite > 150;
            // Holds IstAußerhalbVonGebäudenOderKanalleitung from the segment's Abwasser data; the
            // 60 m step applies only when it is true.
            var imGebäudeUndBelüftungsseitigHinten =
                teilstrecke.AuslegungsFall.GetAbwasserDaten().IstAußerhalbVonGebäudenOderKanalleitung;

            var reinigungsÖffnungenAndUndInSchächten =
                teilstrecke
                    .Einbauteile
                    .OfType<IBauteilHatFunktionEinerReinigungsÖffnung>()
                    .ToArray();

            // An open shaft is recognised only when it is the sole opening on the segment; with
            // two or more openings this stays false.
            var istOffenerSchacht = false;

            if (reinigungsÖffnungenAndUndInSchächten.Length == 1)
            {
                if (reinigungsÖffnungenAndUndInSchächten.Single() is ISchacht schacht)
                    istOffenerSchacht = schacht.IstOffenerSchacht;
            }

            var result = new List<IMessage>();

            if (istUmgelenkteKanalleitung)
            {
                // Example: 50 m with one opening gives Floor(50 / 20) = 2, which is more than 1,
                // so an error.
                var maxAnzahlBasedOnLänge = Math.Floor(länge.InMeter / _maximaleLängeVonGrundLeitungenOhneReinigungsÖffnung.InMeter);

                if (reinigungsÖffnungenAndUndInSchächten.Length < maxAnzahlBasedOnLänge)
                {
                    var message = MessageFactory.CreateMessage(
                        new FehlendesBauteilInTeilstreckenException(
                            "REINIGUNGSOEFFNUNG_RUND",
                            new[] { teilstrecke },
                            DitaTextFactory.ReinigungsverschlüsseAlle20Meter()),
                        MessageLevel.Error);

                    result.Add(message);
                }
            }
            else
            {
                if (istDn200Min && imGebäudeUndBelüftungsseitigHinten)
                {
                    // The 60 m step applies only when the segment has no opening at all or exactly
                    // one that is an open shaft. Any other single opening falls through to the 40
                    // m step below.
                    if (istOffenerSchacht || !reinigungsÖffnungenAndUndInSchächten.Any())
                    {
                        // Example: no opening on 130 m gives Floor(130 / 60) = 2 > 0, which is an
                        // error. A single open shaft on 100 m gives Floor(100 / 60) = 1, which is
                        // not more than 1, so no error.
                        var maxAnzahlBasedOnLänge =
                            Math.Floor(länge.InMeter / _maximaleLängeVonGrundLeitungenOhneRichtungsänderungenReinigungsÖffnungAbDn200.InMeter);

                        if (reinigungsÖffnungenAndUndInSchächten.Length < maxAnzahlBasedOnLänge)
                        {
                            var message = MessageFactory.CreateMessage(
                                new FehlendesBauteilInTeilstreckenException(
                                    "REINIGUNGSOEFFNUNG_RUND",
                                    new[] { teilstrecke },
                                    DitaTextFactory.ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()),
                                MessageLevel.Error);

                            result.Add(message);
                        }

                        // Returning here skips the 40 m check for this case.
                        return result;
                    }
                }

                // Reached by straight lines of nominal size 150 or less, by lines without the
                // location flag, and by wide lines whose openings are not a single open shaft.
                // Example: 90 m with one opening gives Floor(90 / 40) = 2 > 1, an error.
                var maxAnzahlBasedOnLänge2 =
                    Math.Floor(länge.InMeter / _maximaleLängeVonGrundLeitungenOhneRichtungsänderungenReinigungsÖffnungBisDn150.InMeter);

                if (reinigungsÖffnungenAndUndInSchächten.Length < maxAnzahlBasedOnLänge2)
                {
                    var message = MessageFactory.CreateMessage(
                        new FehlendesBauteilInTeilstreckenException(
                            "REINIGUNGSOEFFNUNG_RUND",
                            new[] { teilstrecke },
                            DitaTextFactory.ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()),
                        MessageLevel.Error);

                    result.Add(message);
                }
            }

            return result;
        }

        /// <summary>
        /// Checks each free-surface drainage system using only its first Fließweg that contains an
        /// AnbindungsKanal. Systems without such a path yield no messages.
        /// </summary>
        internal IEnumerable<IMessage> ValidiereSchachtAbstandVonAnbindungsKanal(IAbwasserAuslegungsErgebnis ergebnis)
        {
            var result = new List<IMessage>();

            foreach (var abwassersystem in ergebnis.Abwassersysteme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Freispiegel))
            {
                var abwassersystemFließweg =
                    abwassersystem.Fließwege
                        .FirstOrDefault(fließweg => fließweg.Bauteile.OfType<AnbindungsKanal>().Any());

                if (abwassersystemFließweg is not null)
                {
                    result.AddRange(ValidiereSchachtAbstandVonAnbindungsKanal(abwassersystemFließweg));
                }
            }

            return result;
        }

        /// <summary>
        /// Warns when a shaft is missing after the sewer connection segment or when the first shaft
        /// lies more than 15 m further along the Teilstrecken order. Returns nothing for paths that
        /// are not free-surface or that have no AnbindungsKanal.
        /// </summary>
        internal IEnumerable<IMessage> ValidiereSchachtAbstandVonAnbindungsKanal(IAusgelegterFließweg fließweg)
        {
            // 3.12 Schachte
            // Schächte müssen in der Regel auf der Grundleitung und maximal 15 m von der Kanalanschlussleitung entfernt sein.
            var result = new List<IMessage>();

            if (fließweg is not IFreispiegelFließweg freispiegelFließweg)
            {
                return result;
            }

            // 3.2
            // Schächte müssen an allen Stellen angeordnet werden, an denen es aus betrieblichen Gründen nötig ist.
            // z. Bsp. Richtungswechsel, Richtungsgabelung, Zusammenführung usw.

            // Erste Teilstrecke mit eine Kanalanschlussleitung finden
            var kanalanschlussleitung = freispiegelFließweg.Teilstrecken.FirstOrDefault(t => t.Bauteile.OfType<AnbindungsKanal>().Any());

            if (kanalanschlussleitung is null)
            {
                return result;
            }

            // Suchen der ersten Teilstrecke mit Schacht.
            var teilstreckeMitSchacht = freispiegelFließweg.Teilstrecken.FirstOrDefault(t => t.Bauteile.OfType<ISchacht>().Any());
            // With no shaft on the path, a warning is raised only when the connection segment is
            // marked IstAußerhalbVonGebäudenOderKanalleitung and has no
            // AbwasserAnfangsÜbergabePunkt. Either way the distance check is skipped.
            if (teilstreckeMitSchacht is null)
            {
                // Denkmodell: 2.4.2 Schächte und Inspektionsöffnungen
                // Hausanschluss mit Direktanschluss: Eine Direktanschlussleitung gilt für den Anwendungsbereich als Sammelleitung
                // und benötigt somit keinen Schacht am Beginn.
                // Hausanschluss mit Abwasseranlage: Der Wohngrundstücksanschluss endet unmittelbar vor dem Gebäude
                // bzw. vor der privaten Grenze. Der Kanalanschluss enthält eine Ausgangskontrolle für die Selbstüberwachung
                // der Grundstückentwässerung. Die Anbindung des Anschlusskanals kann direkt an den Schacht erfolgen.
                if (kanalanschlussleitung.AuslegungsFall.GetAbwasserDaten().IstAußerhalbVonGebäudenOderKanalleitung &&
                    !kanalanschlussleitung.Bauteile.OfType<AbwasserAnfangsÜbergabePunkt>().Any())
                {
                    var messageSchachtMissing = MessageFactory.CreateMessage(
                        new FehlendesBauteilInTeilstreckenException(
                            "SCHACHT_OFFEN",
                            new[] { kanalanschlussleitung },
                        DitaTextFactory.SchachtNachKanalanschlussErforderlich()),
                        MessageLevel.Warning);

                    result.Add(messageSchachtMissing);
                }

                return result;
            }

            // Abstand zwischen Kanalanschlussleitung und eine Teilstrecke mit einer Schacht.
            var abstand = Länge.FromMeter(0);
            // beginn turns true at the connection segment, so segments listed before it are never
            // counted.
            var beginn = false;
            var abstandsTeilstrekcenListe = new List<Teilstrecke>();
            // Sums lengths from the connection segment up to, but not including, the shaft
            // segment. If the shaft sits on the connection segment or before it, the loop breaks
            // before adding anything and the distance stays 0. Example: a connection segment of 8
            // m, then 9 m, then the shaft segment gives 17 m > 15 m and a warning listing both
            // segments.
            foreach (var teilstrecke in freispiegelFließweg.Teilstrecken)
            {
                if (teilstrecke == kanalanschlussleitung)
                {
                    beginn = true;
                }

                if (teilstrecke == teilstreckeMitSchacht)
                {
                    break;
                }

                if (!beginn) continue;

                abstandsTeilstrekcenListe.Add(teilstrecke);
                abstand += teilstrecke.Länge;
            }

            if (abstand > _maximaleLängeZwischenKanalAnschlussUndSchacht)
            {
                var message = MessageFactory.CreateMessage(
                    new FehlendesBauteilInTeilstreckenException(
                        "SCHACHT_OFFEN",
                        abstandsTeilstrekcenListe,
                        DitaTextFactory.LetzterSchachtMaximal15MeterVonKanalanschluss()),
                    MessageLevel.Warning);

                result.Add(message);
            }

            return result;
        }

        /// <summary>
        /// Returns an error for each distinct open shaft on segments whose Abwasser data is not
        /// marked IstAußerhalbVonGebäudenOderKanalleitung. Pressure drainage and vacuum segments
        /// are excluded.
        /// </summary>
        internal IEnumerable<IMessage> ValidiereOffeneSchächte(IEnumerable<AbwasserTeilstrecke> teilstrecken)
        {
            var result = new List<IMessage>();

            // Distinct keeps one entry per shaft under its default equality, so a shaft referenced
            // by several segments gives only one message.
            var schächte = teilstrecken
                .Where(ts => ts is not DruckentwässerungsTeilstrecke and not VakuumTeilstrecke && !ts.AuslegungsFall.GetAbwasserDaten().IstAußerhalbVonGebäudenOderKanalleitung)
                .SelectMany(ts => ts.Bauteile.OfType<ISchacht>().Where(s => s.IstOffenerSchacht))
                .Distinct()
                .ToArray();

            foreach (var schacht in schächte)
                result.AddRange(CreateOffenerSchachtImGebäudeMessage(schacht));

            return result;
        }

        /// <summary>
        /// Always returns exactly one error. When the shaft has a closed symbol, the error carries
        /// a replace quick fix with that symbol; when the symbol is null or empty, it is a plain
        /// InvalidBauteilException.
        /// </summary>
        private static IEnumerable<IMessage> CreateOffenerSchachtImGebäudeMessage(ISchacht schacht)
        {
            var result = new List<IMessage>();

            if (string.IsNullOrEmpty(schacht.SymbolGeschlossen))
            {
                var message = MessageFactory.CreateMessage(
                    new InvalidBauteilException(
                        schacht,
                        DitaTextFactory.AW_OffenerSchachtInnerhalbGebäude(schacht.DisplayName)),
                    MessageLevel.Error);

                result.Add(message);
            }
            else
            {
                var message = MessageFactory.CreateMessage(
                    new InvalidBauteilExceptionWithReplaceQuickFix(
                        schacht.SymbolGeschlossen,
                        schacht,
                        DitaTextFactory.AW_OffenerSchachtInnerhalbGebäude(schacht.DisplayName)),
                    MessageLevel.Error);

                result.Add(message);
            }

            return result;
        }
    }
}
