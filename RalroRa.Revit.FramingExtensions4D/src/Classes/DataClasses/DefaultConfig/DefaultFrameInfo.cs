namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// The configuration a frame was made with.
    /// </summary>
    public class DefaultFrameInfo
    {
        public DefaultCommonFramingSettings DefaultCommonFramingSettings { get; set; } = new DefaultCommonFramingSettings();

        public VerticalFreeNogingInfo VerticalFreeNogging { get; set; } = new VerticalFreeNogingInfo();
    }

    /// <summary>
    /// The settings every frame configuration has.
    /// </summary>
    public class DefaultCommonFramingSettings
    {
        public Config.ConfigurationType ConfigType { get; set; } = Config.ConfigurationType.System;
    }

    /// <summary>
    /// Settings of the vertical free nogging.
    /// </summary>
    public class VerticalFreeNogingInfo
    {
        public VerticalFreeNoggingSettings Settings { get; set; } = new VerticalFreeNoggingSettings();
    }

    public class VerticalFreeNoggingSettings
    {
        public FrameOpeningSettings OpeningSettings { get; set; } = new FrameOpeningSettings();
    }

    public class FrameOpeningSettings
    {
        /// <summary>
        /// Whether members built in place are left out.
        /// </summary>
        public bool DontTakeBuildInPlace { get; set; } = true;
    }
}
