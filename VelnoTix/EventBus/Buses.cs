using System;
using System.Collections.Generic;
using Vellevia.EventBus.Events;

namespace Vellevia.EventBus
{
    /// <summary>
    /// An in-process publish/subscribe bus: Publish calls, on the caller's thread, every handler
    /// subscribed to the event's type.
    /// </summary>
    public class MessageBus
    {
        private readonly Dictionary<Type, List<SubscriptionToken>> _subscriptions = new Dictionary<Type, List<SubscriptionToken>>();
        private readonly object _lock = new object();

        public SubscriptionToken Subscribe<TEvent>(Action<TEvent> handler) where TEvent : EventBase
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            var token = new SubscriptionToken(typeof(TEvent), handler);
            lock (_lock)
            {
                if (!_subscriptions.TryGetValue(typeof(TEvent), out var list))
                    _subscriptions[typeof(TEvent)] = list = new List<SubscriptionToken>();
                list.Add(token);
            }
            return token;
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            if (token == null) return;
            lock (_lock)
            {
                if (_subscriptions.TryGetValue(token.EventType, out var list))
                    list.Remove(token);
            }
        }

        public void Publish<TEvent>(TEvent ev) where TEvent : EventBase
        {
            if (ev == null) throw new ArgumentNullException(nameof(ev));
            SubscriptionToken[] tokens;
            lock (_lock)
            {
                if (!_subscriptions.TryGetValue(ev.GetType(), out var list)) return;
                tokens = list.ToArray();
            }
            foreach (var token in tokens)
                if (token.Handler is Action<TEvent> action) action(ev); else token.Handler.DynamicInvoke(ev);
        }
    }

    /// <summary>
    /// The program's buses.
    /// </summary>
    public static class Buses
    {
        public static MessageBus MainBus { get; } = new MessageBus();
    }
}
