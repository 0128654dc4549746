namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// Framing configurations.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// The kind of a frame's configuration: the main (system) frame, a virtual frame, or a layer frame.
        /// </summary>
        public enum ConfigurationType
        {
            System,
            Virtual,
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting
        }
    }
}
