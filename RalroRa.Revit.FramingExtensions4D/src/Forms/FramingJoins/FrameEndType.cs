namespace RalroRa.Revit.FramingExtensions4D.Forms.FramingJoins
{
    /// <summary>
    /// How a frame's end is joined.
    /// </summary>
    public enum FrameEndType
    {
        _0Y2X
    }
}
