/*
 * Runs hydraulic design in two public stages. BerechneTeilstreckenModell prepares the pipe network
 * (T-piece capture and component IDs), validates it and derives a Teilstrecken model from it.
 * BerechneAuslegungsErgebnis turns that model into a design result through preparation, iteration,
 * post-processing and validation. Every step reports to the MessageCollection inherited from
 * HydraulicService, inside one logging block per public call. Whether later steps run is decided
 * by checking the levels of the collected messages. The preparation and iteration services are
 * obtained from factories on each property read.
 */
#region

using System;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Messages.Contracts;
using static Talrovel.Common.UiServices.Messages.MessageCollectionExtensions;

#endregion

namespace Talrovel.Core.Hydraulic.Services.Auslegung {
    /// <summary>
    /// TOptions must be ErfassungsOptionen; the options object is also offered as a Bauteil prefix
    /// source when it implements that interface.
    /// </summary>
    internal class AuslegungsService<TOptions, TDimensioningOptions> : HydraulicService, IAuslegungsService<TOptions, TDimensioningOptions>
        where TOptions : Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.ErfassungsOptionen {
        private readonly IAuslegungsErgebnisValidierungsService<TDimensioningOptions>
            _auslegungsErgebnisValidierungsService;

        private readonly ITeilstreckenModellValidierungsService<TOptions> _teilstreckenModellValidierungsService;
        private readonly IBauteilIdErmittlungsRegel _bauteilIdErmittlungsRegel;
        private readonly ITstückErfassungsRegel _tstückErfassungsRegel;
        private readonly ProgressManager _progressManager;
        private readonly IHydraulikNetzwerkValidierungsService _hydraulikNetzwerkValidierungsService;
        private readonly ITeilstreckenModellErmittlungsService<TOptions> _teilstreckenModellErmittlungsService;
        private readonly Func<IDimensionierungsVorbereitungsService<TDimensioningOptions>> _vorbereitungsServiceFactory;

        private readonly Func<IDimensionierungsIterationsService<TDimensioningOptions>>
            _dimensionierungsIterationsServiceFactory;

        private readonly IDimensionierungsNachbereitungsService<TDimensioningOptions>
            _dimensionierungsNachbereitungsService;

        /// <summary>
        /// Each read calls the factory again, and one design run reads this property once.
        /// </summary>
        private IDimensionierungsVorbereitungsService<TDimensioningOptions> DimensionierungsVorbereitungsService {
            get { return _vorbereitungsServiceFactory(); }
        }

        private IDimensionierungsIterationsService<TDimensioningOptions> DimensionierungsIterationsService {
            get { return _dimensionierungsIterationsServiceFactory(); }
        }

        #region Constructor

        /// <summary>
        /// bauteilIdErmittlungsRegel may be null, and its steps are then skipped; the other
        /// dependencies are used without a null check.
        /// </summary>
        public AuslegungsService(
            IMessageCollection messageCollection,
            ProgressManager progressManager,
            IHydraulikNetzwerkValidierungsService hydraulikNetzwerkValidierungsService,
            ITeilstreckenModellErmittlungsService<TOptions> teilstreckenModellErmittlungsService,
            Func<IDimensionierungsVorbereitungsService<TDimensioningOptions>> vorbereitungsServiceFactory,
            Func<IDimensionierungsIterationsService<TDimensioningOptions>> dimensionierungsIterationsServiceFactory,
            IDimensionierungsNachbereitungsService<TDimensioningOptions> dimensionierungsNachbereitungsService,
            IAuslegungsErgebnisValidierungsService<TDimensioningOptions> auslegungsErgebnisValidierungsService,
            ITeilstreckenModellValidierungsService<TOptions> teilstreckenModellValidierungsService,
            IBauteilIdErmittlungsRegel bauteilIdErmittlungsRegel,
            ITstückErfassungsRegel tstückErfassungsRegel) :
                base(messageCollection) {
            _progressManager = progressManager;
            _hydraulikNetzwerkValidierungsService = hydraulikNetzwerkValidierungsService;
            _teilstreckenModellErmittlungsService = teilstreckenModellErmittlungsService;
            _vorbereitungsServiceFactory = vorbereitungsServiceFactory;
            _dimensionierungsIterationsServiceFactory = dimensionierungsIterationsServiceFactory;
            _dimensionierungsNachbereitungsService = dimensionierungsNachbereitungsService;
            _auslegungsErgebnisValidierungsService = auslegungsErgebnisValidierungsService;
            _teilstreckenModellValidierungsService = teilstreckenModellValidierungsService;
            _bauteilIdErmittlungsRegel = bauteilIdErmittlungsRegel;
            _tstückErfassungsRegel = tstückErfassungsRegel;
        }

        #endregion

        #region Public Methods

        public TeilstreckenModell BerechneTeilstreckenModell(IMutablePipeNetwork hydraulikNetzwerk, TOptions optionen, Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.RohrOptions rohrOptions) {
            TeilstreckenModell teilstreckenModell = null;

            using (MessageCollection.CreateLoggingBlock(nameof(BerechneTeilstreckenModell))) {
                try {
                    // The T-piece rule runs first, so ID assignment and network validation see the
                    // network after T-pieces have been captured.
                    _tstückErfassungsRegel.Execute(hydraulikNetzwerk);
                    // When optionen does not implement IReadonlyBauteilPrefixRepository, the
                    // as-cast passes null to the rule.
                    _bauteilIdErmittlungsRegel?.Execute(hydraulikNetzwerk, (optionen as IReadonlyBauteilPrefixRepository));

                    _hydraulikNetzwerkValidierungsService.Execute(hydraulikNetzwerk);
                    // Checked right after network validation, before any model is derived from the
                    // network.
                    AbortIfServiceCreatedAnyFatalErrorMessage();

                    var netzwerkValidierungsMessages = MessageCollection.GetMessagesOfCurrentLoggingBlock();
                    // Only messages of exactly Error level in this logging block count here; the
                    // ?. guards a null result.
                    var schwerwiegenderNetzwerkFehler =
                        netzwerkValidierungsMessages?.LastOrDefault(m => m.Level == MessageLevel.Error);
                    // The model is derived even when network validation produced Error messages;
                    // those errors are recorded on the model below instead of stopping the run.
                    teilstreckenModell = _teilstreckenModellErmittlungsService.BerechneTeilstreckenModell(
                        hydraulikNetzwerk,
                        optionen);
                    // The ID rule runs a second time after derivation, with the same prefix
                    // source.
                    _bauteilIdErmittlungsRegel?.Execute(hydraulikNetzwerk, (optionen as IReadonlyBauteilPrefixRepository));

                    // Only when no Error was found does this fall back to the service's last
                    // message of FatalError level or higher.
                    schwerwiegenderNetzwerkFehler ??= MessageCollection.GetLastMessageOfCurrentServiceWithMinimumMessageLevel(MessageLevel.FatalError);

                    // Model validation runs only on a model derived without a serious error;
                    // otherwise the stored error marks the model instead.
                    if (schwerwiegenderNetzwerkFehler == null) {
                        _teilstreckenModellValidierungsService.Execute(teilstreckenModell, optionen);
                    } else {
                        teilstreckenModell.ErsterSchwerwiegenderFehler = schwerwiegenderNetzwerkFehler;
                    }
                    
                } catch (Exception exc) when (exc is TalrovelException || exc is Talrovel.Common.Exceptions.TalrovelException && exc is not Exceptions.FatalServiceException) {
                    // Domain exceptions (118's or 232's TalrovelException) become messages; a
                    // FatalServiceException passes on as before. The method may then return null, or a
                    // partly built model.
                    HandleException(exc);
                }

                // If the model has no recorded error yet, it takes the last message of at least
                // Error level, for example one added by model validation or by a handled
                // exception; with no such message it stays null.
                if (teilstreckenModell != null && teilstreckenModell.ErsterSchwerwiegenderFehler is null) {
                    teilstreckenModell.ErsterSchwerwiegenderFehler = MessageCollection.GetLastMessageOfCurrentServiceWithMinimumMessageLevel(MessageLevel.Error);
                }
            }

            return teilstreckenModell;
        }

        public IAuslegungsErgebnis BerechneAuslegungsErgebnis(
            TeilstreckenModell teilstreckenModell,
            TDimensioningOptions dimensioningOptions,
            Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.RohrOptions rohrOptions) {
            using (MessageCollection.CreateLoggingBlock(nameof(BerechneAuslegungsErgebnis))) {
                // The logging block groups the messages of this design run, and the block is
                // closed even when the helper throws.
                var ergebnis = CachedBerechneAuslegungsErgebnis(teilstreckenModell, dimensioningOptions, rohrOptions);
                return ergebnis;
            }
        }

        #endregion

        #region Helper Methods

        private IAuslegungsErgebnis CachedBerechneAuslegungsErgebnis(
            TeilstreckenModell teilstreckenModell,
            TDimensioningOptions dimensioningOptions,
            Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.RohrOptions rohrOptions) {
            IAuslegungsErgebnis auslegungsErgebnis = null;
            try {
                auslegungsErgebnis = DimensionierungsVorbereitungsService.ErzeugeAuslegungsErgebnis(teilstreckenModell, dimensioningOptions, rohrOptions);

                // This checks the whole collection, not only this block, so any FatalError
                // message, including one from the model stage, skips iteration, post-processing
                // and validation and returns the prepared result as it is.
                if (MessageCollection.All(m => m.Level != MessageLevel.FatalError)) {
                    DimensionierungsIterationsService.BerechneAuslegung(auslegungsErgebnis, dimensioningOptions, rohrOptions);
                    _progressManager.PublishProgress(new ProgressEvent(Resources.AuslegungsService_Dimensionierung_nachbereiten));
                    _dimensionierungsNachbereitungsService.Execute(auslegungsErgebnis, dimensioningOptions, rohrOptions);

                    _progressManager.PublishProgress(new ProgressEvent(Resources.AuslegungsService_Auslegungsergebnis_validieren));
                    // The validation service returns its messages rather than logging them, so
                    // they are copied into the collection, where they count towards the success
                    // flag below.
                    var auslegungsValidierungsNachrichten =
                        _auslegungsErgebnisValidierungsService.Execute(auslegungsErgebnis, dimensioningOptions);
                    foreach (var message in auslegungsValidierungsNachrichten.Messages) {
                        MessageCollection.Add(message);
                    }
                }
            } catch (TalrovelException exc) {
                HandleException(exc);
            }

            // Success means every collected message is below Error; for example one Warning and
            // one Info give true, while a single Error gives false.
            auslegungsErgebnis.HasBeenComputedSuccessfully = MessageCollection.All(m => m.Level < MessageLevel.Error);
            // The flag is set before this check, so it is already set when a fatal message ends
            // the run here.
            AbortIfServiceCreatedAnyFatalErrorMessage();
            return auslegungsErgebnis;
        }

        #endregion
    }
}
