using System;

namespace RalroRa.Utilities.AppDomainUtils
{
    /// <summary>
    /// Settings of the running tool, shared through the application domain by the suite's assemblies.
    /// </summary>
    public static class ConfigAppDomain
    {
        private const string LanguageKey = "Language";
        private const string ComponentNameKey = "ComponentName";

        public static string GetValue(string key, string defaultValue)
        {
            return AppDomain.CurrentDomain.GetData(key) as string ?? defaultValue;
        }

        public static void SetValue(string key, string value)
        {
            AppDomain.CurrentDomain.SetData(key, value);
        }

        /// <summary>
        /// The language the tool is set to; the default when none is set.
        /// </summary>
        public static string GetDesiredLanguage(string defaultLanguage)
        {
            return GetValue(LanguageKey, defaultLanguage);
        }

        public static void InitAppDomain(string language, string product, string subProduct, string helpUrl)
        {
            SetValue(LanguageKey, language);
            SetValue("ApplicationData_ProductE3", product);
            SetValue("ApplicationData_SubProductE3", subProduct);
            SetValue("HelpUrl", helpUrl);
        }

        public static void InitAppDomain(string language, string product, string subProduct, string helpUrl, string componentName)
        {
            InitAppDomain(language, product, subProduct, helpUrl);
            SetComponentName(componentName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue(ComponentNameKey, componentName);
        }

        public static string GetComponentName()
        {
            return GetValue(ComponentNameKey, "");
        }

        /// <summary>
        /// Whether the tool runs as the CLT or smart documentation variant, which keeps its settings in a sub-product folder.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            return !string.IsNullOrEmpty(GetValue("ApplicationData_SubProductE3CLT", ""));
        }
    }
}
