/*
 * Event aggregator for global events. Each method hides its base counterpart with new and forwards
 * to it unchanged, only narrowing the event type to GlobalEvent. Calls made through a base-class
 * reference bind to the base versions and do not see this constraint.
 */
using System;
using Microsoft.Practices.Prism.PubSubEvents;
using Talrovel.Common.Services.Events;

namespace Talrovel.Studio.Engine.Events
{
    public class GlobalEventAggregator : TalrovelEventAggregator, IGlobalEventAggregator
    {
        public new TEvent Publish<TEvent>(TEvent publishEvent) where TEvent : GlobalEvent
        {
            return base.Publish(publishEvent);
        }

        public new SubscriptionToken Subscribe<TEvent>(Action<TEvent> subscriptionAction) where TEvent : GlobalEvent
        {
            return base.Subscribe(subscriptionAction);
        }

        public new PubSubEvent<TEvent> GetEvent<TEvent>() where TEvent : GlobalEvent
        {
            return base.GetEvent<TEvent>();
        }

        public new void Unsubscribe<TEvent>(Action<TEvent> subscription) where TEvent : GlobalEvent
        {
            base.Unsubscribe(subscription);
        }
    }
}
