namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Bracing
{
    /// <summary>
    /// Whether a picked member of a bracing runs level or upright.
    /// </summary>
    public enum BracePickedType
    {
        Horizontal,
        Vertical
    }
}
