/*
 * Subscribes handlers to global events, either for one given document or for whichever document is
 * active. Unsubscribe takes the handler delegate, so callers must keep that same delegate.
 */
using Talrovel.Studio.Engine.Events;
using System;
using Microsoft.Practices.Prism.PubSubEvents;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public interface IActiveDocumentEventAggregator
    {
        void Subscribe<TEvent>(Action<TEvent> subscriptionAction, IDocument document) where TEvent : GlobalEvent;

        void SubscribeForActiveDocument<TEvent>(Action<TEvent> subscriptionAction) where TEvent : GlobalEvent;

        void Unsubscribe<TEvent>(Action<TEvent> subscription) where TEvent : GlobalEvent;
    }
}
