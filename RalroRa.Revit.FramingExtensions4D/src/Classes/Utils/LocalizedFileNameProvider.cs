using System.IO;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The file name of a picture in the current language: the name itself for English, else the name with
        /// "_" and the language code before the extension.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            var language = Ac.Mui.Localization.Language;
            return string.IsNullOrEmpty(language) || language == "en"
                ? fileName
                : Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
        }
    }
}
