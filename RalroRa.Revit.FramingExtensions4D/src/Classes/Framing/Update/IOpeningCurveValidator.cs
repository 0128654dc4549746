using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Decides which opening curves a frame takes.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve c);
    }
}
