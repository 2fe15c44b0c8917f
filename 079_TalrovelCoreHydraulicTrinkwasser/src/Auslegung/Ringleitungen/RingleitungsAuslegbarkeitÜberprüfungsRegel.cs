/*
 * Checks drinking-water rings before sizing and gathers every finding before stopping. For each
 * ring it collects errors for appliances on its segments, errors for cold-water flushing lines or
 * other lines joining the sub-networks behind it, and whether its flow splitter is fitted against
 * the flow. After the loop it checks the consumers of all rings together for usage units.
 * Wrong-way rings are reported in one combined message. Any message at all is added to the
 * injected message collection, and then a FatalServiceException ends the run.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    class RingleitungsAuslegbarkeitÜberprüfungsRegel
    {
        /// <summary>
        /// Supplies, for each ring, the sub-networks behind it including circulation, keyed by
        /// segment; only the values are used here.
        /// </summary>
        private readonly RingleitungsSubNetzeErfassungsRegel _ringleitungsSubNetzeErfassungsRegel;
        private readonly IRingleitungsVerbraucherErmittlung _ringleitungsVerbraucherErmittlung;
        private readonly Talrovel.Common.UiServices.Messages.IMessageCollection _messageCollection;

        public RingleitungsAuslegbarkeitÜberprüfungsRegel(Talrovel.Common.UiServices.Messages.IMessageCollection messageCollection, RingleitungsSubNetzeErfassungsRegel ringleitungsSubNetzeErfassungsRegel,
            IRingleitungsVerbraucherErmittlung ringleitungsVerbraucherErmittlung)
        {
            _ringleitungsSubNetzeErfassungsRegel = ringleitungsSubNetzeErfassungsRegel;
            _ringleitungsVerbraucherErmittlung = ringleitungsVerbraucherErmittlung;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Returns normally only when no check produced a message. Even the Warning-level
        /// usage-unit findings end in the exception below, so every finding blocks the sizing.
        /// </summary>
        public void ÜberprüfeRingleitungen(IEnumerable<Ringleitung> ringleitungen)
        {
            var messages = new List<IMessage>();
            var ungueltigDurchflosseneRingleitungen = new List<Ringleitung>();

            foreach (var ringleitung in ringleitungen)
            {
                messages.AddRange(ÜberprüfeRingleitungAufApparateFreiheit(ringleitung));

                // Wrong-way rings are only gathered here, so that one message can name all their
                // flow splitters.
                if (!IstFließrichtungVonRingleitungOk(ringleitung))
                {
                    ungueltigDurchflosseneRingleitungen.Add(ringleitung);
                }

                messages.AddRange(ÜberprüfeRingleitungSubNetzeAufKorrektesMedium(ringleitung));
            }

            // Runs once across all rings rather than per ring, so a consumer supplied by two rings
            // is checked only once.
            messages.AddRange(ÜberprüfeVerbraucherAufNutzungseinheiten(ringleitungen));

            if (ungueltigDurchflosseneRingleitungen.Any())
            {
                messages.Add(ErzeugeBauteilIstFalschHerumEingebautMessage(ungueltigDurchflosseneRingleitungen));
            }
            if (messages.Any())
            {
                foreach (var message in messages)
                {
                    _messageCollection.Add(message, true);
                }
                // Thrown only after every message has been added, so the user sees all findings
                // rather than just the first.
                throw new FatalServiceException(Talrovel.Common.Exceptions.DitaText.UengueltigeRingleitungGefunden());
            }
        }

        /// <summary>
        /// A ring without an entry segment always passes. Otherwise its pass-through segment must
        /// be among the outgoing segments of the entry segment's design case, meaning flow enters
        /// the ring through it.
        /// </summary>
        internal virtual bool IstFließrichtungVonRingleitungOk(Ringleitung ringleitung)
        {
            if (ringleitung.EingangsTeilstrecke != null && !ringleitung.EingangsTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(ringleitung.DurchgangsTeilstrecke))
            {
                return false;
            }
            return true;
        }

        private IMessage ErzeugeBauteilIstFalschHerumEingebautMessage(IEnumerable<Ringleitung> falschDurchflosseneRingleitungen)
        {
            // Single() throws unless each pass-through segment carries exactly one
            // Strömungsteiler. For example, with two wrong-way rings the array has length 2, and
            // the text gets "2" plus the display name of the first splitter.
            var strömungsteiler = falschDurchflosseneRingleitungen.Select(r => r.DurchgangsTeilstrecke.Bauteile.OfType<Strömungsteiler>().Single()).ToArray();
            var bauteilName = strömungsteiler.First().DisplayName;

            // The message names the splitters but does not offer to delete them.
            var exception = new BauteilNichtInFließrichtungException(strömungsteiler, DitaTextFactory.BauteilIstFalschHerumEingebaut(strömungsteiler.Length.ToString(), bauteilName)) { CanDeleteBauteil = false };

            return Talrovel.Common.UiServices.Messages.MessageFactory.CreateMessage(exception, MessageLevel.Error);
        }

        internal virtual IEnumerable<IMessage> ÜberprüfeRingleitungAufApparateFreiheit(Ringleitung ringleitung)
        {
            var messages = new List<IMessage>();

            // Gives one error per Apparat occurrence. There is no Distinct, so an appliance listed
            // on two segments yields two messages.
            foreach (var apparat in ringleitung.Teilstrecken.SelectMany(ts => ts.Bauteile).ToArray().OfType<Apparat>())
            {
                var exception = new InvalidBauteilException(apparat, DitaTextFactory.EsDuerfenKeineApparateInEinemRingVerwendetWerden());

                messages.Add(Talrovel.Common.UiServices.Messages.MessageFactory.CreateMessage(exception, MessageLevel.Error));
            }
            return messages;
        }

        internal virtual IEnumerable<IMessage> ÜberprüfeRingleitungSubNetzeAufKorrektesMedium(Ringleitung ringleitung)
        {
            var subNetze = _ringleitungsSubNetzeErfassungsRegel.ErmittleSubNetzeInklusiveZirkulation(ringleitung);
            return ÜberprüfeSubNetzeAufKorrektesMedium(subNetze);
        }

        /// <summary>
        /// Each dictionary value is one sub-network checked on its own.
        /// </summary>
        internal IEnumerable<IMessage> ÜberprüfeSubNetzeAufKorrektesMedium(IDictionary<TrinkwasserTeilstrecke, ITrinkwasserTeilstreckenKette[]> subNetze)
        {
            var messages = new List<IMessage>();
            foreach (var kvp in subNetze.Values)
            {
                messages.AddRange(ÜberprüfeSubNetzAufKorrektesMedium(kvp));
            }
            return messages;
        }

        private IEnumerable<IMessage> ÜberprüfeSubNetzAufKorrektesMedium(ITrinkwasserTeilstreckenKette[] subNetz)
        {
            var messages = new List<IMessage>();
            // Merges the segments of all chains of the sub-network, so a segment shared by several
            // chains is checked once. The set also serves below to tell sub-network segments from
            // joining ones.
            var subNetzTeilstrecken = new HashSet<Teilstrecke>(subNetz.SelectMany(tk => tk.Teilstrecken).Distinct());

            foreach (var teilstrecke in subNetzTeilstrecken)
            {
                // Takes the other segments at the node where flow enters this segment: the start
                // node for Stromab, otherwise the end node.
                var anknüpfendeTeilstrecken = (teilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonStartNachEnde ? teilstrecke.StartNode : teilstrecke.EndNode).Teilstrecken.Where(ts => ts != teilstrecke).ToArray();
                // A cold-water segment inside the sub-network, or the first cold-water neighbour,
                // counts as a flushing line behind the ring. In that case the circulation check is
                // skipped for this segment.
                var spülleitungsTeilstrecke = teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.TrinkwasserKalt ? teilstrecke : anknüpfendeTeilstrecken.FirstOrDefault(ts => ts.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.TrinkwasserKalt);
                if (spülleitungsTeilstrecke != null)
                {
                    messages.Add(Talrovel.Common.UiServices.Messages.MessageFactory.CreateMessage(new InvalidTeilstreckenException(spülleitungsTeilstrecke, DitaTextFactory.SpuelleitungHinterRing()), MessageLevel.Error));
                }
                else
                {
                    // The first neighbour outside the sub-network counts as a line joining behind
                    // the ring. Neighbours inside the sub-network are its own continuation and
                    // raise nothing.
                    var massgebendeZirkulationStrecke = anknüpfendeTeilstrecken.FirstOrDefault(ts => !subNetzTeilstrecken.Contains(ts));
                    if (massgebendeZirkulationStrecke != null)
                    {
                        // The text is chosen by the medium: TrinkwasserWarmZirk gives the PWH
                        // text, TrinkwasserZirk gives the PWC text, and any other medium gives the
                        // generic text.
                        var dittaKey = massgebendeZirkulationStrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH_C
                                           ? DitaTextFactory.UngueltigePwhZirkulationHinterRing()
                                           : (massgebendeZirkulationStrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.KaltwasserZirkulation ? DitaTextFactory.UngueltigePwcZirkulationHinterRing() : DitaTextFactory.UngueltigeTeilstreckeHinterRing());
                        var exception = new InvalidTeilstreckenException(massgebendeZirkulationStrecke, dittaKey);
                        messages.Add(Talrovel.Common.UiServices.Messages.MessageFactory.CreateMessage(exception, MessageLevel.Error));
                    }
                }
            }

            return messages;
        }

        internal IEnumerable<IMessage> ÜberprüfeVerbraucherAufNutzungseinheiten(IEnumerable<Ringleitung> ringleitungen)
        {
            var messages = new List<IMessage>();
            // Distinct keeps a consumer supplied by several rings to a single warning.
            var vomRingVersorgteVerbraucher = ringleitungen.SelectMany(_ringleitungsVerbraucherErmittlung.ErmittleVomRingVersorgteVerbraucher).Distinct();

            foreach (var verbraucher in vomRingVersorgteVerbraucher)
            {
                // A null or empty NutzungseinheitId means the consumer belongs to no usage unit
                // and passes.
                if (!string.IsNullOrEmpty(verbraucher.Merkmale.NutzungseinheitId))
                {
                    var exception = new InvalidBauteilMerkmalException(InvalidBauteilMerkmal.DeaktiviereNutzungsEinheitInRing, verbraucher,
                        DitaTextFactory.EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren());
                    messages.Add(Talrovel.Common.UiServices.Messages.MessageFactory.CreateMessage(exception, MessageLevel.Warning));
                }
            }
            return messages;
        }
    }
}
