/*
 * Lets a Revit pick accept an element only when the wrapped stud filter accepts it and its frame
 * holds a bracing group segment matching the element's UniqueId.
 */
namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify
{
    public class BraceGroupElementSelectionFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private readonly Autodesk.Revit.UI.Selection.ISelectionFilter _studFilter;
        public BraceGroupElementSelectionFilter(Autodesk.Revit.UI.Selection.ISelectionFilter studFilter)
        {
            _studFilter = studFilter;
        }

        public bool AllowElement(Autodesk.Revit.DB.Element elem)
        {
            // The stud filter runs first, so the frame lookup only happens for elements it already
            // accepts.
            if (_studFilter.AllowElement(elem))
            {
                // Any exception during the lookup falls through to the final false, rejecting the
                // element instead of ending the pick.
                try
                {
                    var frame = RalroRa.Revit.FramingExtensions4D.Classes.Selection.ExtractFrameRelatedDataFromElement.GetFrameFromStud(elem, null);
                    if (frame != null && frame.CommonWallFrameInfo != null && RalroRa.Revit.FramingExtensions4D.Classes.Services.Search.SegmentsInFameExtensions.FindBracingGroupSegmentByBeamUid(frame, elem.UniqueId) != null)
                    {
                        return true;
                    }
                }
                catch
                {

                }
            }

            return false;
        }

        public bool AllowReference(Autodesk.Revit.DB.Reference reference, Autodesk.Revit.DB.XYZ position)
        {
            // Every reference is rejected, so only the element check above lets anything be
            // picked.
            return false;
        }
    }
}
