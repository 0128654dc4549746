using System;
using System.IO;

namespace RalroRa.Utilities.AppDomainUtils
{
    /// <summary>
    /// Folders of the running tool under the user's application data.
    /// </summary>
    public static class ApplicationData
    {
        public enum FileExistsAction
        {
            /// <summary>An existing folder is used as it is.</summary>
            None
        }

        /// <summary>
        /// The tool's folder name: its product name.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            return ConfigAppDomain.GetValue("ApplicationData_ProductE3", "RalroRa");
        }

        /// <summary>
        /// The path of the folder in the parent folder.
        /// </summary>
        public static string GetFolderNameInFolder(string folderName, string parentFolder, FileExistsAction fileExistsAction)
        {
            return Path.Combine(parentFolder, folderName);
        }

        /// <summary>
        /// The product and sub-product folder under the user's application data.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), GetToolNameFolderName(),
                ConfigAppDomain.GetValue("ApplicationData_SubProductE3", ""));
        }
    }
}
