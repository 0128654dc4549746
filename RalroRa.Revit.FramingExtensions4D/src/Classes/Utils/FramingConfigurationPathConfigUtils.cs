using RalroRa.Utilities.AppDomainUtils;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Where the framing tools keep their configurations, as set for the running tool.
    /// </summary>
    public static class FramingConfigurationPathConfigUtils
    {
        private const string PathKey = "FramingConfigurationPath";

        public class FramingConfigurationPathConfig
        {
            public string Path { get; set; }

            /// <summary>
            /// The configured folder; null when none is set.
            /// </summary>
            public string GetPath() => string.IsNullOrEmpty(Path) ? null : Path;
        }

        public static FramingConfigurationPathConfig GetPathSettingsOld()
        {
            return new FramingConfigurationPathConfig { Path = ConfigAppDomain.GetValue(PathKey, null) };
        }

        public static void SetPath(FramingConfigurationPathConfig pathConfig, string path)
        {
            pathConfig.Path = path;
            ConfigAppDomain.SetValue(PathKey, path);
        }

        public static string GetPathSettings()
        {
            return GetPathSettingsOld().GetPath();
        }
    }
}
