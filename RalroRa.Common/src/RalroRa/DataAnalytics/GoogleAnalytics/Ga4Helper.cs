using System.Collections.Generic;
using Services.Stubs;

namespace RalroRa.DataAnalytics.GoogleAnalytics
{
    /// <summary>
    /// Usage events of the tools, queued and sent to the analytics service.
    /// </summary>
    public static class Ga4Helper
    {
        private static readonly List<AnalyticsEvent> Queue = new List<AnalyticsEvent>();
        private static string _measurementId = "";
        private static string _apiSecret = "";
        private static Dictionary<string, string> _appParameters = new Dictionary<string, string>();

        public static void InitializeGA4Tracking(string user, string measurementId, string apiSecret, string appVersion, string appName, string appVersionRalroRa)
        {
            _measurementId = measurementId;
            _apiSecret = apiSecret;
            _appParameters = new Dictionary<string, string>
            {
                ["user"] = user,
                ["app_name"] = appName,
                ["app_version"] = appVersion,
                ["tool_version"] = appVersionRalroRa
            };
        }

        public static void SendCommandEventToGa(string commandName, string result, string details)
        {
            var parameters = new Dictionary<string, string>(_appParameters)
            {
                ["command"] = commandName,
                ["result"] = result,
                ["details"] = details
            };
            lock (Queue)
            {
                Queue.Add(new AnalyticsEvent("command", parameters));
            }
        }

        /// <summary>
        /// Sends the queued events.
        /// </summary>
        public static void SendEvents()
        {
            lock (Queue)
            {
                AnalyticsService.Collect(_measurementId, _apiSecret, Queue.ToArray());
                Queue.Clear();
            }
        }
    }
}
