/*
 * Publishes and subscribes application-wide events limited to GlobalEvent types, and exposes the
 * underlying Prism PubSubEvent channels through GetEvent.
 */
using Talrovel.Studio.Engine.Events;
using Microsoft.Practices.Prism.PubSubEvents;
using System;

namespace Talrovel.Studio.Engine.Events
{
    /// <summary>
    /// Definiert den EventAggregator der das Studio repräsentiert
    /// </summary>
    public interface IGlobalEventAggregator
    {
        TEvent Publish<TEvent>(TEvent publishEvent) where TEvent : GlobalEvent;

        /// <summary>
        /// Subscribe returns a Prism SubscriptionToken, but Unsubscribe takes the handler delegate,
        /// so callers must keep that delegate to remove it.
        /// </summary>
        SubscriptionToken Subscribe<TEvent>(Action<TEvent> subscriptionAction) where TEvent : GlobalEvent;

        void Unsubscribe<TEvent>(Action<TEvent> subscriptionAction) where TEvent : GlobalEvent;

        PubSubEvent<TEvent> GetEvent<TEvent>() where TEvent : GlobalEvent;
    }
}
