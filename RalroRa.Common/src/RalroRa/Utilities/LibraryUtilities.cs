using System.IO;
using Autodesk.Revit.DB;

namespace RalroRa.Utilities
{
    /// <summary>
    /// Where the installed tools keep their libraries.
    /// </summary>
    public static class LibraryUtilities
    {
        /// <summary>
        /// The installed library folder: the given one, else the Resources folder beside the suite.
        /// </summary>
        public static string GetInstalledLibraryLocation(string libraryLocation)
        {
            return string.IsNullOrEmpty(libraryLocation)
                ? Path.Combine(Path.GetDirectoryName(typeof(LibraryUtilities).Assembly.Location), "Resources")
                : libraryLocation;
        }

        /// <summary>
        /// The CNC configurations of the library, in a folder of the unit system when <paramref name="byUnitSystem"/> is set.
        /// </summary>
        public static string GetLibraryLocation(DisplayUnit unitSystem, string installedLocation, bool byUnitSystem)
        {
            var location = Path.Combine(installedLocation, "CNC Configurations");
            return byUnitSystem ? Path.Combine(location, unitSystem.ToString()) : location;
        }
    }
}
