/*
 * Wraps one Prism EventAggregator and exposes publish and subscribe keyed only by the payload
 * type: each method looks up the PubSubEvent<TEvent> for its TEvent and forwards the call to it.
 * Publishers and subscribers meet only when they use the same TEvent and the same wrapper
 * instance, because each wrapper owns its own aggregator.
 */
using Microsoft.Practices.Prism.PubSubEvents;
using System;

namespace Talrovel.Common.Services.Events
{
    public class TalrovelEventAggregator
    {
        private readonly EventAggregator _eventAggregator = new EventAggregator();

        public PubSubEvent<TEvent> GetEvent<TEvent>()
        {
            return _eventAggregator.GetEvent<PubSubEvent<TEvent>>();
        }

        public virtual TEvent Publish<TEvent>(TEvent publishEvent)
        {
            _eventAggregator.GetEvent<PubSubEvent<TEvent>>().Publish(publishEvent);
            // The payload is returned so a caller can publish and keep using the same object in
            // one expression.
            return publishEvent;
        }

        public virtual SubscriptionToken Subscribe<TEvent>(Action<TEvent> subscriptionAction)
        {
            return _eventAggregator.GetEvent<PubSubEvent<TEvent>>().Subscribe(subscriptionAction);
        }

        public virtual void Unsubscribe<TEvent>(Action<TEvent> subscription)
        {
            _eventAggregator.GetEvent<PubSubEvent<TEvent>>().Unsubscribe(subscription);
        }

        /// <summary>
        /// Passing true for keepSubscriberReferenceAlive makes Prism hold a strong reference to the
        /// subscriber; the plain overload keeps a weak one.
        /// </summary>
        public virtual SubscriptionToken Subscribe<TEvent>(Action<TEvent> subscription, bool keepSubscriberReferenceAlive)
        {
            return _eventAggregator.GetEvent<PubSubEvent<TEvent>>().Subscribe(subscription, keepSubscriberReferenceAlive);
        }

        public virtual SubscriptionToken Subscribe<TEvent>(Action<TEvent> subscription, ThreadOption threadOption, bool keepSubscriberReferenceAlive = false, Predicate<TEvent> filter = null)
        {
            return _eventAggregator.GetEvent<PubSubEvent<TEvent>>().Subscribe(subscription, threadOption, keepSubscriberReferenceAlive, filter);
        }

        /// <summary>
        /// The token only works with the same TEvent used when subscribing, because the event is
        /// looked up by that type.
        /// </summary>
        public virtual void Unsubscribe<TEvent>(SubscriptionToken token)
        {
            _eventAggregator.GetEvent<PubSubEvent<TEvent>>().Unsubscribe(token);
        }
    }
}
