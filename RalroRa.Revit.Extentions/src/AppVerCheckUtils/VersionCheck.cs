using System;
using Services.Stubs;

namespace RalroRa.Revit.Extentions.AppVerCheckUtils
{
    /// <summary>
    /// Compares the running build with the newest one the update feed lists.
    /// </summary>
    public static class VersionCheck
    {
        /// <summary>
        /// Whether the feed lists a newer build of the app; if so, <paramref name="updateUrl"/> is where to get it.
        /// </summary>
        public static bool IsUpdateRequiredForCurrentBuild(string appShortName, ref string updateUrl, string packageId,
            int versionMinor, int versionMajor, int versionBuild)
        {
            var newest = UpdateFeed.GetNewestVersion(string.IsNullOrEmpty(appShortName) ? packageId : appShortName);
            if (newest == null || newest.Item1 <= new Version(versionMajor, versionMinor, versionBuild))
            {
                return false;
            }
            updateUrl = newest.Item2;
            return true;
        }

        /// <summary>
        /// The caption of the update command: the package's name when it holds several components.
        /// </summary>
        public static string GetUpdateFunctionName(int componentsCount, string packageDisplayName)
        {
            return componentsCount > 1 ? $"Update {packageDisplayName} package" : "Update";
        }
    }
}
