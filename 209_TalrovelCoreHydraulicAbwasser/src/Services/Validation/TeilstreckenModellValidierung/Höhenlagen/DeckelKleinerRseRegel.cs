/*
 * Warns about drainage components in free-surface sewer systems whose cover lies below the
 * absolute backflow level and that are not shielded by a lifting plant or a backflow-securing
 * component. Execute passes each Freispiegel system, together with the default backflow level from
 * the options, to the system check. That check derives the absolute level from the connection
 * sewer at the end of the first flow path and then walks every collecting flow path. A set shared
 * across those paths keeps a component that lies on several paths from being reported twice.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Höhenlagen
{
    internal class DeckelKleinerRseRegel : AbwasserTeilstreckenModellValidationRule
    {
        /// <summary>
        /// Source of the open areas that a component's drainage area name is matched against; a
        /// warning needs a matching area that is not harmlessly floodable.
        /// </summary>
        private readonly IReadOnlyEntwässserungsflächenCollection _entwässserungsflächenRepository;

        public DeckelKleinerRseRegel(IReadOnlyEntwässserungsflächenCollection entwässserungsflächenRepository)
        {
            _entwässserungsflächenRepository = entwässserungsflächenRepository;
        }

        public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            var aktuelleNachrichten = new List<IMessage>();

            foreach (var freispiegelSystem in teilstreckenModell.Abwassersysteme.Where(s =>
                s.AbwassersystemTyp == AbwassersystemTyp.Freispiegel))
            {
                aktuelleNachrichten.AddRange(ValidiereDeckelKleinerRse(freispiegelSystem, abwasserErfassungsOptionen.DefaultRückstauEbenenHöhe));
            }

            return aktuelleNachrichten;
        }

        internal IEnumerable<IMessage> ValidiereDeckelKleinerRse(IAbwassersystem freispiegelSystem, Länge rseAusOptionen)
        {
            var aktuelleNachrichten = new List<IMessage>();
            // The connection sewer is searched only in the last Teilstrecke of the first flow
            // path; First and Last throw on a system without flow paths or on an empty path, and
            // Cast throws if a Teilstrecke is not an AbwasserTeilstrecke.
            var anbindungsKanal = freispiegelSystem.Fließwege.First().TeilstreckenInFließrichtung.Cast<AbwasserTeilstrecke>().Last().Bauteile
                .OfType<AnbindungsKanal>().FirstOrDefault();
            // Without a connection sewer or its pipe invert no absolute level can be derived, so
            // the system yields no messages.
            if (anbindungsKanal?.RohrSohle == null)
            {
                return aktuelleNachrichten;
            }

            var rseAbsolut = anbindungsKanal.TryGetAbsoluteHöheRse(rseAusOptionen);
            if (rseAbsolut == null)
            {
                return aktuelleNachrichten;
            }
            var fehlerhafteBauteile = new HashSet<IRohrnetzBauteil>();
            foreach (var freispiegelFließweg in freispiegelSystem.Fließwege
                         .Where(fw => fw.Medium.IstAbwasserSammelMedium()))
            {
                // The private iterator is enumerated right here by AddRange, so the set is updated
                // path by path before the next path is checked.
                aktuelleNachrichten.AddRange(ValidiereDeckelKleinerRse(freispiegelFließweg, rseAbsolut.Value, fehlerhafteBauteile));
            }

            return aktuelleNachrichten;
        }



        private IEnumerable<IMessage> ValidiereDeckelKleinerRse(IAbwassersystemFließweg fließweg, Länge rseAbsolut, HashSet<IRohrnetzBauteil> feherhafteBauteile)
        {
            // Once either flag is set it stays set for the rest of this path, so every component
            // further upstream is exempt from the check.
            bool ahaGefunden = false;
            bool rvGefunden = false;
            // Reversing both sequences walks the path from its downstream end upstream; for
            // example, with A, backflow valve, B listed in flow direction, B is checked, the valve
            // sets the flag, and A is never checked.
            foreach (var teilstrecke in fließweg.TeilstreckenInFließrichtung
                         .Where(ts => ts.Merkmale.TeilstreckenTyp.IstKanalOderGrundleitung()).Reverse())
            {
                foreach (var bauteil in teilstrecke.Bauteile.Reverse())
                {
                    if (bauteil is AbwasserHebeAnlageBase)
                    {
                        ahaGefunden = true;
                        continue;
                    }
                    if (bauteil is IGegenRückstauSicherndesBauteil)
                    {
                        // The flag is set before the cover check below, so a backflow-securing
                        // component that has a cover is itself exempt.
                        rvGefunden = true;
                    }
                    if (!ahaGefunden && !rvGefunden && bauteil is IBauteilHatDeckelHöhe bauteilDeckel &&
                        bauteilDeckel.Deckelhöhe != null)
                    {
                        // Example: a cover at 99.5 against an absolute level of 100.0 is a
                        // candidate; a cover exactly at the level is not, since the comparison is
                        // strict.
                        if (bauteilDeckel.Deckelhöhe.Value < rseAbsolut)
                        {
                            // Components that are not shafts are always checked here; shafts only
                            // when they are open.
                            if (bauteil is not ISchacht schacht || schacht.IstOffenerSchacht)
                            {
                                // nur offene Schächte
                                var freiflächenId = bauteilDeckel.Entwässerungsflächenbezeichnung;

                                // Components without a drainage area name, or whose name matches
                                // no open area, produce no warning.
                                if (!string.IsNullOrEmpty(freiflächenId))
                                {
                                    // wenn eine Freiflächen Id vorhanden ist versuchen diese anhand der Id zuzuordnen
                                    var freiflächeZuBauteil =
                                        _entwässserungsflächenRepository.Freiflächen.FirstOrDefault(fl =>
                                            fl.EindeutigeBezeichnung == freiflächenId);

                                    // bei Freifläche prüfen ob dieser eine Signifikanz hat
                                    if (freiflächeZuBauteil != null &&
                                        !freiflächeZuBauteil.IstSchadlosÜberflutbar &&
                                        !feherhafteBauteile.Contains(bauteil))
                                    {
                                        feherhafteBauteile.Add(bauteil);
                                        // The component is recorded before the warning is yielded,
                                        // keeping later flow paths from repeating it.
                                        yield return MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(bauteil, DitaTextFactory.AW_DeckelKleinerRse(bauteil.DisplayName, freiflächenId)),MessageLevel.Warning);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
