/*
 * Lists rule parameter kinds. None is 0, which is the enum's default.
 */
namespace RalroRa.Revit.FramingExtensions4D.Forms.RP
{
    public enum RuleParameterType
    {
        None,
        Angle,
        Length,
        SingleColumn,
        DoubleColumn
    }
}
