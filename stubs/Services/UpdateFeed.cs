// Stand-in for the update feed, which cannot be had here: the newest version of each app is read from the local
// XML file that the environment variable RALRORA_UPDATE_FEED names, for example
// <Updates><App ShortName="CncMetalExporter" Version="1.2.0" Url="http://localhost/update" /></Updates>.
// With no such variable there is no update.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Services.Stubs
{
    public static class UpdateFeed
    {
        /// <summary>The newest version of the app and where to get it; null when the feed lists none.</summary>
        public static Tuple<Version, string> GetNewestVersion(string appShortName)
        {
            var feedPath = Environment.GetEnvironmentVariable("RALRORA_UPDATE_FEED");
            if (string.IsNullOrEmpty(feedPath) || !File.Exists(feedPath))
            {
                return null;
            }
            var app = XDocument.Load(feedPath).Root?.Elements("App").FirstOrDefault(a => (string)a.Attribute("ShortName") == appShortName);
            return app == null ? null : Tuple.Create(Version.Parse((string)app.Attribute("Version")), (string)app.Attribute("Url"));
        }
    }
}
