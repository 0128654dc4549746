namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Nogging
{
    /// <summary>
    /// Noggings laid out between two rows of members.
    /// </summary>
    public class TwoArrayNoggingsManager
    {
    }
}
