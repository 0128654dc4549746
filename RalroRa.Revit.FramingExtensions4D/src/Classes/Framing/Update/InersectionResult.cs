/*
 * Pairs a Revit XYZ point with a flag saying whether an element created at that position by
 * opening protection boxes should be kept.
 */
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class InersectionResult
    {
        public XYZ Point;
        public bool DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;

        /// <summary>
        /// Both values are stored as given, with no null check on the point.
        /// </summary>
        public InersectionResult(XYZ point, bool doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes)
        {
            Point = point;
            DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes = doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;
        }
    }
}
