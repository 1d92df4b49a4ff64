using System;

namespace Vellevia.EventBus
{
    /// <summary>
    /// Returned by Subscribe; hand it back to Unsubscribe to end the subscription.
    /// </summary>
    public sealed class SubscriptionToken
    {
        internal SubscriptionToken(Type eventType, Delegate handler)
        {
            EventType = eventType;
            Handler = handler;
        }

        public Type EventType { get; }

        internal Delegate Handler { get; }
    }
}
