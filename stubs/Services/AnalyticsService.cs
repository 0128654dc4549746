// Stand-in for the analytics service, which cannot be had here: the events it is sent are kept in memory and go
// nowhere.
using System.Collections.Generic;

namespace Services.Stubs
{
    public class AnalyticsEvent
    {
        public AnalyticsEvent(string name, IDictionary<string, string> parameters)
        {
            Name = name;
            Parameters = parameters;
        }

        public string Name { get; }

        public IDictionary<string, string> Parameters { get; }
    }

    public static class AnalyticsService
    {
        private static readonly List<AnalyticsEvent> Received = new List<AnalyticsEvent>();

        /// <summary>The events received so far.</summary>
        public static IReadOnlyList<AnalyticsEvent> ReceivedEvents
        {
            get
            {
                lock (Received)
                {
                    return Received.ToArray();
                }
            }
        }

        public static void Collect(string measurementId, string apiSecret, IEnumerable<AnalyticsEvent> events)
        {
            lock (Received)
            {
                Received.AddRange(events);
            }
        }
    }
}
