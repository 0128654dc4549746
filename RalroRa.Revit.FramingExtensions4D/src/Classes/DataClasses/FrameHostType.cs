namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The kinds of frame host: the framing tools name them WallFrame, FloorFrame and RoofFrame, the CNC export Wall,
    /// Floor, Roof and Truss.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame,
        Wall,
        Floor,
        Roof,
        Truss
    }
}
