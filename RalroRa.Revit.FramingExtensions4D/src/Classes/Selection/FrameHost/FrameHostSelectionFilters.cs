using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Selection.FrameHost
{
    /// <summary>
    /// Allows members of frames.
    /// </summary>
    public class FrameHostStudSelectionFilter : StudSelectionFilter
    {
    }

    /// <summary>
    /// Allows walls, floors and roofs that hold frames.
    /// </summary>
    public class FramedHostObjectSelectionFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem)
        {
            return elem is HostObject && TotalFrameUtils.IsFramed(elem);
        }

        public bool AllowReference(Reference reference, XYZ position) => false;
    }
}
