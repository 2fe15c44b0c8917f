// Stand-in for the Prism PubSubEvents library (Microsoft.Practices.Prism.PubSubEvents), which no
// registry here serves: an event aggregator with the members the suite calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// Where a subscriber is called.
    /// </summary>
    public enum ThreadOption
    {
        PublisherThread,
        UIThread,
        BackgroundThread
    }

    /// <summary>
    /// Names one subscription so it can be removed again.
    /// </summary>
    public class SubscriptionToken
    {
    }

    /// <summary>
    /// Base of all events that the aggregator holds.
    /// </summary>
    public abstract class EventBase
    {
        internal SynchronizationContext SynchronizationContext { get; set; }
    }

    /// <summary>
    /// Hands out the one event of each event type.
    /// </summary>
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>
    /// Holds one event per event type.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEventType), out var existing))
                {
                    existing = new TEventType { SynchronizationContext = _synchronizationContext };
                    _events.Add(typeof(TEventType), existing);
                }
                return (TEventType)existing;
            }
        }
    }

    /// <summary>
    /// An event with a payload; subscribers are held weakly unless they ask to be kept alive.
    /// </summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public SubscriptionToken Subscribe(Action<TPayload> action) =>
            Subscribe(action, ThreadOption.PublisherThread, false, null);

        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive) =>
            Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive, null);

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive = false, Predicate<TPayload> filter = null)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var subscription = new Subscription(action, keepSubscriberReferenceAlive, threadOption, filter);
            lock (_subscriptions)
            {
                _subscriptions.Add(subscription);
            }
            return subscription.Token;
        }

        public void Publish(TPayload payload)
        {
            List<Subscription> current;
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => s.GetAction() == null);
                current = _subscriptions.ToList();
            }
            foreach (var subscription in current)
            {
                var action = subscription.GetAction();
                if (action == null || (subscription.Filter != null && !subscription.Filter(payload))) continue;
                switch (subscription.ThreadOption)
                {
                    case ThreadOption.BackgroundThread:
                        ThreadPool.QueueUserWorkItem(_ => action(payload));
                        break;
                    case ThreadOption.UIThread when SynchronizationContext != null:
                        SynchronizationContext.Post(_ => action(payload), null);
                        break;
                    default:
                        action(payload);
                        break;
                }
            }
        }

        public void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => Equals(s.GetAction(), subscriber));
            }
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => s.Token == token);
            }
        }

        private sealed class Subscription
        {
            private readonly Action<TPayload> _strongAction;
            private readonly WeakReference _target;
            private readonly MethodInfo _method;

            public Subscription(Action<TPayload> action, bool keepAlive, ThreadOption threadOption, Predicate<TPayload> filter)
            {
                // A static method has no target to lose, so it is always kept.
                if (keepAlive || action.Target == null)
                {
                    _strongAction = action;
                }
                else
                {
                    _target = new WeakReference(action.Target);
                    _method = action.Method;
                }
                ThreadOption = threadOption;
                Filter = filter;
            }

            public SubscriptionToken Token { get; } = new SubscriptionToken();
            public ThreadOption ThreadOption { get; }
            public Predicate<TPayload> Filter { get; }

            /// <summary>
            /// Null once a weakly held subscriber has been collected.
            /// </summary>
            public Action<TPayload> GetAction()
            {
                if (_strongAction != null) return _strongAction;
                var target = _target.Target;
                return target == null ? null : (Action<TPayload>)Delegate.CreateDelegate(typeof(Action<TPayload>), target, _method);
            }
        }
    }
}
