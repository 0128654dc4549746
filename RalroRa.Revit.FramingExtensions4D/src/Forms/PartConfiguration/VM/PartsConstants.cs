/*
 * Holds the tag strings for the four connection kinds, so every comparison uses a single spelling.
 */
namespace RalroRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    public static class PartsConstants
    {
        public const string LConnectionTag = "LConnection";
        public const string VConnectionTag = "VConnection";
        public const string EndConnectionTag = "EndConnection";
        public const string TConnectionTag = "TConnection";
    }
}
