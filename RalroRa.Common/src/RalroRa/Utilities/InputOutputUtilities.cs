using System.IO;

namespace RalroRa.Utilities
{
    public static class InputOutputUtilities
    {
        /// <summary>
        /// Whether the path names an existing directory; false for an empty path.
        /// </summary>
        public static bool DirectoryExists(string path)
        {
            return !string.IsNullOrWhiteSpace(path) && Directory.Exists(path);
        }
    }
}
