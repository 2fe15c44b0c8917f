/*
 * Publishes and subscribes document-scoped events through Prism PubSubEvent channels. The generic
 * constraints limit every member to DocumentEvent types.
 */
using System;
using Microsoft.Practices.Prism.PubSubEvents;

namespace Talrovel.Studio.Engine.Events.Document
{
    public interface IDocumentEventAggregator
    {
        TEvent Publish<TEvent>(TEvent publishEvent) where TEvent : DocumentEvent;

        SubscriptionToken Subscribe<TEvent>(Action<TEvent> subscriptionAction) where TEvent : DocumentEvent;

        void Unsubscribe<TEvent>(Action<TEvent> subscriptionAction) where TEvent : DocumentEvent;

        PubSubEvent<TEvent> GetEvent<TEvent>() where TEvent : DocumentEvent;
    }
}
