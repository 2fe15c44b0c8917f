/*
 * Event aggregator owned by one document. Its methods hide the base ones with new so that they
 * accept only DocumentEvent types, and Publish stamps the owning document into Sender. Because
 * they hide rather than override, calls made through a base-class reference skip these versions.
 */
using System;
using Microsoft.Practices.Prism.PubSubEvents;
using Talrovel.Common.Services.Events;

namespace Talrovel.Studio.Engine.Events.Document
{
    public class DocumentEventAggregator : TalrovelEventAggregator, IDocumentEventAggregator
    {
        private readonly object _document;

        public DocumentEventAggregator(object document)
        {
            _document = document;
        }

        public new TEvent Publish<TEvent>(TEvent publishEvent) where TEvent : DocumentEvent
        {
            var documentEvent = publishEvent;
            // A null event skips the stamping but is still handed to the base Publish.
            if (documentEvent != null) documentEvent.Sender = _document;

            return base.Publish(publishEvent);
        }

        public new SubscriptionToken Subscribe<TEvent>(Action<TEvent> subscriptionAction) where TEvent : DocumentEvent
        {
            return base.Subscribe(subscriptionAction);
        }

        public new PubSubEvent<TEvent> GetEvent<TEvent>() where TEvent : DocumentEvent
        {
            return base.GetEvent<TEvent>();
        }

        public new void Unsubscribe<TEvent>(Action<TEvent> subscription) where TEvent : DocumentEvent
        {
            base.Unsubscribe(subscription);
        }
    }
}
