using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection.FrameHost;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Selection.Filters
{
    /// <summary>
    /// Allows doors, windows and other openings hosted by a framed wall, floor or roof.
    /// </summary>
    public class OpeningSelectionFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem)
        {
            return elem is FamilyInstance opening && opening.Host != null && new FramedHostObjectSelectionFilter().AllowElement(opening.Host);
        }

        public bool AllowReference(Reference reference, XYZ position) => false;
    }

    /// <summary>
    /// Allows parts that hold frames.
    /// </summary>
    public class FramedPartSelectionFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem)
        {
            return elem is Part && DataClasses.TotalFrameUtils.IsFramed(elem);
        }

        public bool AllowReference(Reference reference, XYZ position) => false;
    }
}
