namespace RalroRa.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    /// <summary>
    /// A member of a custom framing join as its window shows it.
    /// </summary>
    public class ItemInJoinVm
    {
    }
}
