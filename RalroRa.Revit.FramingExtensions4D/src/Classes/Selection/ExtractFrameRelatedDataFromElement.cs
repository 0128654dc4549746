using System.Linq;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Selection
{
    public static class ExtractFrameRelatedDataFromElement
    {
        /// <summary>
        /// The frame the member belongs to, read from the given host or else from the host its stud information
        /// names; null for an element that is no frame member.
        /// </summary>
        public static TotalFrame GetFrameFromStud(Element stud, FramingHost framingHost)
        {
            var studInfo = StudInfo.GetStudInfo(stud);
            if (studInfo == null)
            {
                return null;
            }
            var host = framingHost?.DirectFrameHost ?? stud.Document.GetElement(studInfo.HostUniqueId);
            return host == null ? null : TotalFrameUtils.GetFrames(framingHost ?? new FramingHost(host)).FirstOrDefault(f => f.Id == studInfo.FrameId);
        }
    }
}
