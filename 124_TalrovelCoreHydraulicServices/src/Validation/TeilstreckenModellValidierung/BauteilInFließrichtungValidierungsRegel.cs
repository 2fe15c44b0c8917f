/*
 * Checks that drawn two-connection parts along flow paths are installed in the design flow
 * direction, and that their external connections are not used the wrong way round. A first pass
 * over all sections collects reversed main parts into one list and turns it into one grouped
 * message per display name, plus a success message when none was found. A second pass reuses that
 * list, so parts already reported as reversed get no connection message, and each part it flags is
 * added so that later sections skip it. Inconsistent section data is thrown as an exception, not
 * reported as a message.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung
{
    public class BauteilInFließrichtungValidierungsRegel<TOptions> : ITeilstreckenModellValidationRule<TOptions>
    {
        public virtual IEnumerable<IMessage> Execute(Model.TeilstreckenModell teilstreckenModell, TOptions options)
        {
            return ErzeugeFließrichtungsValidierungsMessages(teilstreckenModell.FließwegTeilstrecken);
        }

        /// <summary>
        /// Returns the direction messages first, followed by the connection messages of each
        /// section in section order.
        /// </summary>
        internal List<IMessage> ErzeugeFließrichtungsValidierungsMessages(
            IEnumerable<Teilstrecke> fließwegTeilstrecken)
        {
            var messages = new List<IMessage>();
            // Materialises the sections once, because both passes enumerate them.
            var teilstrecken = fließwegTeilstrecken as Teilstrecke[] ?? fließwegTeilstrecken.ToArray();
            messages.AddRange(ValidiereFließrichtung(teilstrecken, out IList<IRohrnetzBauteil> bauteileMitFalscherFließrichtung));
            // The second pass writes into this copy while it enumerates, so its skip check sees
            // parts flagged in earlier sections and earlier in the same section.
            var bauteileMitFalscherFließrichtungListe = new List<IRohrnetzBauteil>(bauteileMitFalscherFließrichtung);

            foreach (var teilstrecke in teilstrecken)
            {
                messages.AddRange(ValidiereAnschlüsseVonTeilstreckenBauteilen(teilstrecke, bauteileMitFalscherFließrichtungListe));
            }

            return messages;
        }

        private IEnumerable<IMessage> ValidiereFließrichtung(IEnumerable<Teilstrecke> fließwegTeilstrecken, out IList<IRohrnetzBauteil> bauteileMitFalscherFließrichtung)
        {
            var messages = new List<IMessage>();
            bauteileMitFalscherFließrichtung = new List<IRohrnetzBauteil>();

            foreach (var teilstreckeMitInvaliderFließauslegung in fließwegTeilstrecken)
            {
                ValidiereFließrichtungVonTeilstreckenBauteilen(teilstreckeMitInvaliderFließauslegung, bauteileMitFalscherFließrichtung);
            }

            // Distinct keeps one entry per part, and grouping by display name folds parts of the
            // same name into one message whose count is the group size; e.g. three distinct parts
            // with the same name give one message with count "3".
            foreach (var richtungAgg in bauteileMitFalscherFließrichtung.Distinct().GroupBy(b => b.DisplayName).ToArray())
            {
                var message = DitaTextFactory.BauteilIstFalschHerumEingebaut(richtungAgg.Count().ToString(), richtungAgg.Key);

                var verschiedeneBauteileMitDieserFließrichtung = richtungAgg.Select(g => g).ToArray();
                // The level and the exception type come from the group's first part only and apply
                // to the whole group.
                var messageLevel = GetMessageLevel(verschiedeneBauteileMitDieserFließrichtung.First());
                // Main parts with that symbol id get a plain InvalidBauteilException, and all
                // others get BauteilNichtInFließrichtungException; both forbid deleting the part.
                TalrovelException exn = richtungAgg.First().HauptBauteil.BauteilSymbolId == "KALTWASSERKUEHLER"
                    ? new InvalidBauteilException(verschiedeneBauteileMitDieserFließrichtung, message)
                        { CanDeleteBauteil = false }
                    : new BauteilNichtInFließrichtungException(verschiedeneBauteileMitDieserFließrichtung, message, null)
                        { CanDeleteBauteil = false };
                var msg = Common.UiServices.Messages.MessageFactory.CreateMessage(
                    exn,
                    messageLevel);

                messages.Add(msg);
            }

            TryAddSuccessMessage(messages);

            return messages;
        }

        protected virtual void TryAddSuccessMessage(IList<IMessage> messages)
        {
            // Adds the success message only when no message has the reversed-part id, so with no
            // reversed parts the list holds just the success entry; it sees only direction
            // messages, not the connection errors added later.
            if (messages.All(m =>
                    Talrovel.Messages.Services.MessageExtensions.GetMessageId(m) != "BauteilIstFalschHerumEingebaut"))
            {
                messages.Add(DitaTextFactory.BauteilIstFalschHerumEingebaut_Success().ToIMessage(MessageLevel.Success));
            }
        }

        /// <summary>
        /// Hook for subclasses; the base class rates every reversed part as a warning.
        /// </summary>
        protected virtual MessageLevel GetMessageLevel(IRohrnetzBauteil falschEingebautesBauteil)
        {
            return MessageLevel.Warning;
        }

        private void ValidiereFließrichtungVonTeilstreckenBauteilen(Teilstrecke teilstrecke, IList<IRohrnetzBauteil> bauteileMitFalscherFließrichtung)
        {
            var gezeichneteBauteileMitZweiAnschlüssen = GetGezeichneteBauteileMitZweiAnschlüssen(teilstrecke);

            // Parts whose main part is already recorded are skipped, so a main part found reversed
            // in one section is not checked again in another.
            foreach (var teilstreckenBauteil in gezeichneteBauteileMitZweiAnschlüssen.Where(e =>
                MussFließrichtungVonBauteilÜberprüftWerden(e.HauptBauteil) && !bauteileMitFalscherFließrichtung.Contains(e.HauptBauteil)))
            {
                if (!IstInFließrichtungEingebaut(teilstreckenBauteil, teilstrecke))
                {
                    bauteileMitFalscherFließrichtung.Add(teilstreckenBauteil.HauptBauteil);
                }
            }
        }

        /// <summary>
        /// Hook for subclasses to exclude parts from the direction check; the base class checks all
        /// of them.
        /// </summary>
        protected virtual bool MussFließrichtungVonBauteilÜberprüftWerden(IRohrnetzBauteil bauteil)
        {
            return true;
        }

        /// <summary>
        /// Walks the section's connected parts in order while remembering the predecessor, and
        /// picks the found part's inlet side: the connection touching the predecessor or, for the
        /// first part, the section's inlet connection. The part is in flow direction when its inlet
        /// side is not typed Ausgang and its other side is not typed Eingang, so untyped
        /// connections pass.
        /// </summary>
        private bool IstInFließrichtungEingebaut(Einbauteil teilstreckenEinbauteil, Teilstrecke teilstrecke)
        {
            Einbauteil vorherigesEinbauteil = null;

            foreach (var aktuellesEinbauteil in teilstrecke.MiteinanderVerbundeneEinbauteile)
            {
                if (teilstreckenEinbauteil == aktuellesEinbauteil)
                {
                    if (vorherigesEinbauteil != null)
                    {
                        if (aktuellesEinbauteil.Anschluss1.AngeschlosseneEinbauteile.Contains(vorherigesEinbauteil))
                        {
                            // E.g. a predecessor on Anschluss1 with Anschluss1 typed Eingang and
                            // Anschlüsse[1] typed Ausgang gives true, while Anschluss1 typed
                            // Ausgang gives false.
                            return aktuellesEinbauteil.Anschluss1.Anschlusstyp != Anschlusstyp.Ausgang
                                   && !(aktuellesEinbauteil.Anschlüsse[1].Anschlusstyp == Anschlusstyp.Eingang);
                        }

                        if (aktuellesEinbauteil.Anschlüsse[1].AngeschlosseneEinbauteile.Contains(vorherigesEinbauteil))
                        {
                            return aktuellesEinbauteil.Anschluss1.Anschlusstyp != Anschlusstyp.Eingang
                                   && !(aktuellesEinbauteil.Anschlüsse[1].Anschlusstyp == Anschlusstyp.Ausgang);
                        }
                    }
                    else
                    {
                        if (teilstrecke.EingangsAnschluss == aktuellesEinbauteil.Anschluss1)
                        {
                            return aktuellesEinbauteil.Anschluss1.Anschlusstyp != Anschlusstyp.Ausgang
                                   && !(aktuellesEinbauteil.Anschlüsse[1].Anschlusstyp == Anschlusstyp.Eingang);
                        }

                        if (teilstrecke.EingangsAnschluss == aktuellesEinbauteil.Anschlüsse[1])
                        {
                            return aktuellesEinbauteil.Anschluss1.Anschlusstyp != Anschlusstyp.Eingang
                                   && !(aktuellesEinbauteil.Anschlüsse[1].Anschlusstyp == Anschlusstyp.Ausgang);
                        }
                    }

                    // Reached when the part is found but neither of its connections matches the
                    // predecessor or the section inlet; the section data is inconsistent, so an
                    // exception is thrown instead of a message.
                    var message = DitaTextFactory.Internal_BauteilNichtKorrektInTeilstreckeEnthalten(
                        teilstreckenEinbauteil.ToString(), teilstrecke.TeilstreckenId);
                    throw new InvalidBauteilException(teilstreckenEinbauteil.HauptBauteil, message);
                }

                vorherigesEinbauteil = aktuellesEinbauteil;
            }

            // Reached only when the part does not occur in the section at all.
            throw new InvalidBauteilException(teilstreckenEinbauteil.HauptBauteil,
                DitaTextFactory.Internal_BauteilNichtInTeilstreckeEnthalten(teilstreckenEinbauteil.ToString(),
                    teilstrecke.TeilstreckenId));
        }

        /// <summary>
        /// Generated parts and parts with any other number of connections are excluded from both
        /// passes.
        /// </summary>
        private IEnumerable<Einbauteil> GetGezeichneteBauteileMitZweiAnschlüssen(Teilstrecke teilstrecke)
        {
            return teilstrecke.MiteinanderVerbundeneEinbauteile.Where(e =>
                    !e.IstGeneriertesBauteil && e.Anschlüsse.Count() == 2);
        }

        private IEnumerable<IMessage> ValidiereAnschlüsseVonTeilstreckenBauteilen(
            Teilstrecke teilstrecke,
            IList<IRohrnetzBauteil> bauteileMitFalschenAnschlüssen)
        {
            var gezeichneteBauteileMitZweiAnschlüssen = GetGezeichneteBauteileMitZweiAnschlüssen(teilstrecke);

            foreach (var teilstreckenBauteil in gezeichneteBauteileMitZweiAnschlüssen.Where(e =>
                !bauteileMitFalschenAnschlüssen.Contains(e.HauptBauteil)))
            {
                // Only two-connection pieces that belong to a main part with more than two
                // connections are checked here.
                if (teilstreckenBauteil is BauteilMitZweiAnschlüssen baumitzweianschluss &&
                    teilstreckenBauteil.HauptBauteil.Anschlüsse.Length > 2)
                {
                    // The inlet follows from the section's design flow direction, and the outlet
                    // is whichever connection is not the inlet.
                    var eingang = baumitzweianschluss.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);
                    var ausgang = baumitzweianschluss.GetAnderenAnschluss(eingang);
                    DitaText message = null;
                    // An external inlet typed Ausgang is tested first, and the outlet is tested
                    // only when the inlet passes, so each part yields at most one message.
                    if (eingang.IstExternerAnschluss && eingang.Anschlusstyp == Anschlusstyp.Ausgang)
                    {
                        message = DitaTextFactory.BauteilFalschAngeschlossen_AusgangAlsEingang(
                            teilstreckenBauteil.HauptBauteil.DisplayName, eingang.ToString());
                    }
                    else if (ausgang.IstExternerAnschluss && ausgang.Anschlusstyp == Anschlusstyp.Eingang)
                    {
                        message = DitaTextFactory.BauteilFalschAngeschlossen_EingangAlsAusgang(
                            teilstreckenBauteil.HauptBauteil.DisplayName, ausgang.ToString());
                    }

                    if (message != null)
                    {
                        // Recording the main part keeps its other pieces, in this section and in
                        // later ones, from being reported again.
                        bauteileMitFalschenAnschlüssen.Add(teilstreckenBauteil.HauptBauteil);
                        yield return
                            Common.UiServices.Messages.MessageFactory.CreateMessage(
                                new InvalidTeilstreckenException(teilstrecke, message),
                                MessageLevel.FinalCheckError);
                    }
                }
            }
        }
    }
}
