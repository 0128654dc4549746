namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The framing tools' text of the key in the current language; the default when there is none.
        /// </summary>
        public static string GetString(string key, string defaultValue)
        {
            return Ac.Mui.Localization.GetString(typeof(FramingLocalizationUtils).Assembly, key, defaultValue, null, false, false);
        }
    }
}
