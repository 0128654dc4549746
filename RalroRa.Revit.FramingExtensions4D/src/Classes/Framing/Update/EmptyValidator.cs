/*
 * Satisfies the opening-curve validator by accepting every curve without inspecting it.
 */
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator: IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Curve c)
        {
            // The curve is never read, so any argument passes.
            return true;
        }
    }
}
