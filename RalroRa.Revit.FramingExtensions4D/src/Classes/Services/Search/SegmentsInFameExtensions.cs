using System.Linq;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Services.Search
{
    public static class SegmentsInFameExtensions
    {
        /// <summary>
        /// The segment of the frame's bracing groups (its brace members) on the beam with this unique id; null when none.
        /// </summary>
        public static LineBeamAndSegmentUID FindBracingGroupSegmentByBeamUid(this TotalFrame frame, string beamUid)
        {
            var brace = frame.AllFrameMembers.FirstOrDefault(m => m.StudInfo.StudType == StudType.Brace && m.InstanceElement.UniqueId == beamUid);
            return brace == null
                ? null
                : new LineBeamAndSegmentUID((brace.InstanceElement.Location as LocationCurve)?.Curve as Line, frame.Id, brace.InstanceElement, StudType.Brace);
        }
    }
}
