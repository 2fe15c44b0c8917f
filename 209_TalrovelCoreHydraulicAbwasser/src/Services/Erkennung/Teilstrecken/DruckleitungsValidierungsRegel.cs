/*
 * For each pressure-pipe chain that AbwasserHebeAnlagenCalculator finds among the given flow
 * paths, checks three things in order: that the chain starts at a lifting station, that a
 * connecting channel can be reached downstream of its end, and then its height and its outlet. A
 * missing lifting station or a loop on the way downstream is added as a FatalError, and that chain
 * gets no further checks. A chain whose downstream walk ends without an AnbindungsKanal is skipped
 * without any message. The height check compares the chain's maximum height with the channel's
 * absolute backflow level, and the outlet check looks at the section that follows the chain's last
 * section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken
{
    public class DruckleitungsValidierungsRegel
    {
        private readonly IMessageCollection _messageCollection;
        /// <summary>
        /// Downstream section types that pass the type test of ValidiereDruckleitungsAnschluss
        /// without the extra shaft check.
        /// </summary>
        private readonly TeilstreckenTyp[] _erlaubteTeilstreckenTypen = new[]{TeilstreckenTyp.AbwasserSammelDruckRohr, TeilstreckenTyp.Freispiegelleitung, TeilstreckenTyp.RohwasserDruckRohr};

        public DruckleitungsValidierungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void ValidiereDruckleitungen(IEnumerable<IAbwasserFließweg> abwasserFließwege, Länge defaultRückstauEbenenHöhe)
        {
            foreach (var druckRohrTeilstreckeKette in AbwasserHebeAnlagenCalculator.ErmittleDruckleitungsKetten(abwasserFließwege))
            {
                // 1. Prüfung: sind die Druckrohre an einer Hebeanlage angeschlossen?
                if (druckRohrTeilstreckeKette.Teilstrecken.First().Bauteile.OfType<AbwasserHebeAnlageBase>().FirstOrDefault() == null)
                {
                    // Only the chain's first section is searched for an AbwasserHebeAnlageBase
                    // component.
                    _messageCollection.Add(new InvalidTeilstreckenException(druckRohrTeilstreckeKette.Teilstrecken.First(), DitaText.AW_DruckleitungOhneHebeanlage()), MessageLevel.FatalError);
                    continue;
                }
                // A fresh set for each chain, so a loop is detected only within one chain's
                // downstream walk.
                var bereitsBesuchteTeilstrecken = new HashSet<Teilstrecke>();
                var anbindungsKanal = TryGetAnbindungsKanal(druckRohrTeilstreckeKette.Teilstrecken.Last(), bereitsBesuchteTeilstrecken);
                if (anbindungsKanal == null)
                {
                    // Either a loop was already reported, or the final section holds no
                    // AnbindungsKanal; in the second case nothing is reported and both checks
                    // below are skipped.
                    continue;
                }
                var absoluteHöhe = anbindungsKanal.GetAbsoluteHöheRückstauEbene(defaultRückstauEbenenHöhe);
                // The height and outlet results are independent, so one chain can add both an
                // Error and a Warning.
                var meldung = ValidiereDruckleitungsHöhen(druckRohrTeilstreckeKette.Teilstrecken, absoluteHöhe);
                if (meldung != null)
                {
                    _messageCollection.Add(meldung);
                }
                meldung = ValidiereDruckleitungsAnschluss(druckRohrTeilstreckeKette.Teilstrecken);
                if (meldung != null)
                {
                    _messageCollection.Add(meldung);
                }
            }
        }
        /// <summary>
        /// Follows only the first downstream section at each step until it reaches a section with
        /// none, then returns that section's last AnbindungsKanal; for example, chain end A leading
        /// to B and then C, where C has no downstream section, yields C's last channel. Revisiting
        /// a section adds a FatalError listing every section visited so far and returns null.
        /// Recursion depth grows with the number of sections walked.
        /// </summary>
        private AnbindungsKanal TryGetAnbindungsKanal(Teilstrecke teilstrecke, HashSet<Teilstrecke> bereitsBesuchteTeilstrecken)
        {
            if (bereitsBesuchteTeilstrecken.Contains(teilstrecke))
            {
                _messageCollection.Add(new InvalidTeilstreckenException(bereitsBesuchteTeilstrecken, DitaText.AW_UnerlaubteSchleife()), MessageLevel.FatalError);
                return null;
            }

            bereitsBesuchteTeilstrecken.Add(teilstrecke);

            var ausgehendeTeilstrecke = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault();

            if (ausgehendeTeilstrecke == null)
            {
                return teilstrecke.Bauteile.OfType<AnbindungsKanal>().LastOrDefault();
            }
            return TryGetAnbindungsKanal(ausgehendeTeilstrecke, bereitsBesuchteTeilstrecken);
        }

        /// <summary>
        /// Passes (null) when the chain's maximum height is at or above the given coordinate: a
        /// maximum of 12.0 against 12.0 passes, while 11.9 yields an Error covering the whole
        /// chain.
        /// </summary>
        internal IMessage ValidiereDruckleitungsHöhen(IEnumerable<Teilstrecke> druckRohrTeilstreckenKette, double maximaleHöhenKoordinate)
        {
            var comparer = maximaleHöhenKoordinate;
            var teilstreckenKette = druckRohrTeilstreckenKette as Teilstrecke[] ?? druckRohrTeilstreckenKette.ToArray();
            if (AbwasserHebeAnlagenCalculator.GetMaximaleHöhe(teilstreckenKette) >= comparer)
            {
                return null;
            }
            return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstreckenKette, DitaText.AW_DruckleitungunterhalbRSEgrenze()), MessageLevel.Error);
        }

        /// <summary>
        /// Reports a Warning when the chain ends with no downstream section, attached to the last
        /// section, or when the downstream section fails the checks below, attached to that
        /// section. It returns null for an empty chain.
        /// </summary>
        internal IMessage ValidiereDruckleitungsAnschluss(IEnumerable<Teilstrecke> druckRohrTeilstreckenKette)
        {
            var letzteTeilstreckeInKette = (druckRohrTeilstreckenKette as Teilstrecke[] ?? druckRohrTeilstreckenKette.ToArray()).LastOrDefault();

            if (letzteTeilstreckeInKette == null)
            {
                return null;
            }
            var ausgehendeTeilstrecke = letzteTeilstreckeInKette.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault();
            if (ausgehendeTeilstrecke == null)
            {
                return MessageFactory.CreateMessage(new InvalidTeilstreckenException(letzteTeilstreckeInKette, DitaText.AW_DruckleitungInunbelüftetemAnschluss()), MessageLevel.Warning);
            }
            // The flag starts true, and each failing condition below sets it to false, which
            // produces the Warning.
            var anschlussIstUnbelüftet = true;

            var medium = letzteTeilstreckeInKette.Medium;
            // Fails first for a medium that is not rain-water compatible flowing into a section
            // that is not ventilated; only when that does not apply is the downstream type
            // checked.
            if (!medium.IstRegenwasserKompatiblesMedium() && !ausgehendeTeilstrecke.AuslegungsFall.GetAbwasserDaten().IstBelüftet)
            {
                anschlussIstUnbelüftet = false;
            }
            else if (!_erlaubteTeilstreckenTypen.Contains(ausgehendeTeilstrecke.Merkmale.TeilstreckenTyp.Value))
            {
                // A type outside the allowed list fails at once unless it is Abwasser.
                if (ausgehendeTeilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser)
                {
                    anschlussIstUnbelüftet = false;
                }
                else
                {
                    // The shaft is looked up on the chain's own last section, not on the
                    // downstream one; with a closed shaft or no shaft at all, an Abwasser outlet
                    // fails.
                    var schacht = letzteTeilstreckeInKette.Bauteile.OfType<Schacht>().FirstOrDefault();
                    if (schacht == null || !schacht.IstOffenerSchacht)
                    {
                        anschlussIstUnbelüftet = false;
                    }
                }
            }

            if (anschlussIstUnbelüftet == false)
            {
                return MessageFactory.CreateMessage(new InvalidTeilstreckenException(ausgehendeTeilstrecke, DitaText.AW_DruckleitungInunbelüftetemAnschluss()), MessageLevel.Warning);
            }
            return null;
        }
    }
}
