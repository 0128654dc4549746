// Stand-in for Prism (not served by NuGet here): an event that subscribers receive when it is published.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public class PubSubEvent<TPayload>
    {
        private readonly List<Action<TPayload>> _subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action)
        {
            _subscribers.Add(action);
        }

        public void Publish(TPayload payload)
        {
            foreach (var subscriber in _subscribers.ToArray())
            {
                subscriber(payload);
            }
        }
    }
}
