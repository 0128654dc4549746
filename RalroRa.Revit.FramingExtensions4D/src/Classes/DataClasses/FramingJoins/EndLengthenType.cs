namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.FramingJoins
{
    /// <summary>
    /// How the end of a plate is lengthened.
    /// </summary>
    public enum EndLengthenType
    {
        AutoCalculatedFromProfile,
        ExternallyLengthenedByOtherElements
    }
}
