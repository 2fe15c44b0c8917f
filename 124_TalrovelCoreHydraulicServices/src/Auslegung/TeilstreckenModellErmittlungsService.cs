/*
 * Abstract base for services that build a TeilstreckenModell from a pipe network and options of
 * type TOptions. Subclasses implement the calculation and call the protected helpers. Those
 * helpers share one message collection: product assignment and open-pipe detection add messages to
 * it, and AbortIfErrorMessageHasBeenRecorded turns the first message at Error level or above into
 * a FatalServiceException. It therefore has to be called after the steps whose errors should stop
 * the run. A progress event is published before each product step.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Events;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Shared.Events;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	public abstract class TeilstreckenModellErmittlungsService<TOptions> : ITeilstreckenModellErmittlungsService<TOptions>
	{
		private readonly TalrovelEventAggregator _talrovelEventAggregator;
		private readonly BauteilProduktVorabZuweisungsRegel _bauteilProduktVorabZuweisungsRegel;
		private readonly BauteilProduktZugewiesenValidierungsRegel _bauteilProduktZugewiesenValidierungsRegel;
        private readonly ProgressManager _progressManager;
        private readonly IMessageCollection _messageCollection;

		protected TeilstreckenModellErmittlungsService(
			TalrovelEventAggregator talrovelEventAggregator,
			BauteilProduktVorabZuweisungsRegel bauteilProduktVorabZuweisungsRegel,
			BauteilProduktZugewiesenValidierungsRegel bauteilProduktZugewiesenValidierungsRegel,
            ProgressManager progressManager,
            IMessageCollection messageCollection)
		{
			_talrovelEventAggregator = talrovelEventAggregator;
			_bauteilProduktVorabZuweisungsRegel = bauteilProduktVorabZuweisungsRegel;
			_bauteilProduktZugewiesenValidierungsRegel = bauteilProduktZugewiesenValidierungsRegel;
            _progressManager = progressManager;
            _messageCollection = messageCollection;
		}

		public abstract TeilstreckenModell BerechneTeilstreckenModell(IPipeNetwork sourceNetwork, TOptions options);

		/// <summary>
		/// Publishes one CreateTeilstreckeEvent per new section; what happens with the features
		/// depends on the event's subscribers.
		/// </summary>
		public virtual void ÜbernehmeTeilstreckenMerkmale(IEnumerable<Teilstrecke> neueTeilstrecken)
		{
			foreach (var neueTeilstrecke in neueTeilstrecken)
			{	
				_talrovelEventAggregator.Publish(new CreateTeilstreckeEvent(neueTeilstrecke));
			}
		}

        /// <summary>
        /// The input is read once into an array, so both steps work on the same parts. Fixed
        /// products are assigned first, and only afterwards is it checked that products are
        /// assigned, so the check already sees the products set by the first step.
        /// </summary>
        protected void SetzeProduktFürBauteileMitFixemProdukt(IEnumerable<IRohrnetzBauteil> bauteile)
        {
            var bauteileMitProdukt = bauteile.OfType<IBauteilMitProdukt>().ToArray();

            _progressManager.PublishProgress(new ProgressEvent(Resources.TeilstreckenModellErmittlungsService_Bauteilprodukte_ermitteln));

            foreach (var message in _bauteilProduktVorabZuweisungsRegel.BestimmeProdukte(bauteileMitProdukt.OfType<IBauteilMitFixemProdukt>()))
            {
                _messageCollection.Add(message, true);
            }

            _progressManager.PublishProgress(new ProgressEvent(Resources.TeilstreckenModellErmittlungsService_Prüfen_ob_Bauteilprodukte_zugewiesen_sind));

            // The check receives only the parts that do not implement
            // IIstBauteilMitNichtEinstellbaremProdukt.
            var nichtEinstellbareBauteile = bauteileMitProdukt.Where(b => !(b is IIstBauteilMitNichtEinstellbaremProdukt)).ToArray();

            foreach (var message in _bauteilProduktZugewiesenValidierungsRegel.ValidiereBauteile(nichtEinstellbareBauteile))
            {
                _messageCollection.Add(message, true);
            }
        }

        protected void FindOpenPipes(IEnumerable<Teilstrecke> teilstrecken)
        {
            // Creates a new finder on each call; its messages go into the shared collection.
            var findOpenPipesService = new FindOpenPipesService(_messageCollection);
            findOpenPipesService.Execute(teilstrecken);
        }

		protected void AbortIfErrorMessageHasBeenRecorded()
		{
			// Levels are compared by their integer values, so any level numbered at or above Error
			// stops the run. Only the first matching message's text and id are carried into the
			// exception.
			var errorMessage = _messageCollection.FirstOrDefault(m => (int)m.Level >= (int)MessageLevel.Error);

			// Abbruch, wenn schon mal ein Fehler vorliegt
			if (errorMessage != null)
			{
				var ditaText = Talrovel.Common.Exceptions.DitaText.Create_Deprecated(errorMessage.Text, errorMessage.MessageId);

				throw new FatalServiceException(ditaText);
			}
		}
	}
}
