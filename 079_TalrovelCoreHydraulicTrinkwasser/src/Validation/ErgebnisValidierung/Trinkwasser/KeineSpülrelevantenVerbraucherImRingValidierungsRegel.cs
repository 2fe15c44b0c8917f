/*
 * Warns about every flush-relevant consumer that is supplied through a ring main in any pressure
 * stage of a drinking-water design result. For each ring main, GetVerbraucher asks the ring for
 * the segments it supplies. It then asks the injected determination rule for the end consumers of
 * each segment. Execute keeps the flush-relevant consumers and picks the kind of warning from each
 * consumer's main component.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser {
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
    using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;
    using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;

    internal class KeineSpülrelevantenVerbraucherImRingValidierungsRegel : TrinkwasserErgebnisValidierungsRegel {
        /// <summary>
        /// Maps a supplied segment to the end consumers it feeds. GetVerbraucher uses it for every
        /// segment of every ring main.
        /// </summary>
        private readonly TeilstreckenVerbraucherErmittlungsRegel _teilstreckenVerbraucherErmittlungsRegel;

        public KeineSpülrelevantenVerbraucherImRingValidierungsRegel(TeilstreckenVerbraucherErmittlungsRegel teilstreckenVerbraucherErmittlungsRegel)
            : base(
                "Keine Spülrelevanten Verbraucher in einer Ringleitung",
                "Spülrelevante Verbraucher dürfen nicht über eine Ringleitung versorgt werden.") {
            this._teilstreckenVerbraucherErmittlungsRegel = teilstreckenVerbraucherErmittlungsRegel;
        }

        /// <summary>
        /// Runs as an iterator, so ring mains are inspected only when the caller enumerates the
        /// messages. The options argument is not read.
        /// </summary>
        public override IEnumerable<IMessage> Execute(
            ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
            TrinkwasserOptionen options) {

            // Ring mains from all pressure stages are flattened into one sequence, so a result
            // without ring mains produces no warnings.
            var spuelrelevateVerbrauchers = from ringleitung in trinkwasserAuslegungsErgebnis.Druckstufen.SelectMany(druckstufe => druckstufe.Ringleitungen)
                                            from verbraucher in GetVerbraucher(ringleitung)
                                            where verbraucher.Merkmale.IstSpülrelevant
                                            select verbraucher;

            foreach (var spuelrelevant in spuelrelevateVerbrauchers) {
                // When the main component is one of the two flush valve types, or is marked as not
                // allowing edits to flush relevance, the warning refers to the component itself.
                // Every other consumer gets a warning tied to its flush-in-ring feature. Both kinds
                // are raised as warnings, never errors.
                if (spuelrelevant.HauptBauteil is EntnahmeSpülventil
                    || spuelrelevant.HauptBauteil is EntnahmeSpülventilMitDoppelAnschluss || spuelrelevant.HauptBauteil is IEditSpülRelevanzNotAllowed) {
                    yield return MessageFactory.CreateMessage(new InvalidBauteilException(spuelrelevant, DitaTextFactory.SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()), MessageLevel.Warning);
                }
                else {
                    yield return MessageFactory.CreateMessage(new InvalidBauteilMerkmalException(InvalidBauteilMerkmal.DeaktiviereSpülVerbraucherInRing, spuelrelevant, DitaTextFactory.SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()), MessageLevel.Warning);
                }
            }

        }

        private IEnumerable<IVerbraucher> GetVerbraucher(Ringleitung ringleitung) {
            // The supplied segments are read into an array once, before their consumers are
            // collected.
            var vomRingVersorgteTeilstrecken = ringleitung.ErmittleVomRingVersorgteTeilstrecken().ToArray();

            // Consumers are added segment by segment without removing repeats, so a consumer
            // returned for two segments is listed, and warned about, twice.
            var verbraucher=new List<IEinzelVerbraucher>();
            foreach (var vomRingVersorgteTeilstrecke in vomRingVersorgteTeilstrecken) {
                verbraucher.AddRange(_teilstreckenVerbraucherErmittlungsRegel.ErmittleVonTeilstreckeVersorgteEndVerbraucher(vomRingVersorgteTeilstrecke));
            }
            return verbraucher;
        }
    }
}
