namespace RalroRa.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>
    /// A layout of a custom framing join.
    /// </summary>
    public class CustomConnectionBaseBase
    {
    }

    /// <summary>
    /// A custom framing join.
    /// </summary>
    public class CustomConnectionBase : CustomConnectionBaseBase
    {
    }
}
