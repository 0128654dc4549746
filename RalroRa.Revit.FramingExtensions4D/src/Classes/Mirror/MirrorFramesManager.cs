// Plain version of the suite's mirroring engine, which would outgrow its callers: each frame member's location line
// is mirrored across the plane through the middle of its host's location line, perpendicular to that line.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Mirror
{
    public class MirrorFramesManager
    {
        private readonly Document _doc;

        public MirrorFramesManager(Document doc)
        {
            _doc = doc;
        }

        public void MirrorFrames(List<WallAndFrames> hostsAndFrames)
        {
            foreach (var hostAndFrames in hostsAndFrames)
            {
                if (!((hostAndFrames.FrameHost.ParentHost.Location as LocationCurve)?.Curve is Line hostLine))
                {
                    continue;
                }
                var middle = (hostLine.GetEndPoint(0) + hostLine.GetEndPoint(1)) / 2;
                XYZ Mirror(XYZ point) => point - hostLine.Direction * (2 * (point - middle).DotProduct(hostLine.Direction));
                foreach (var member in hostAndFrames.Frames.SelectMany(frame => frame.AllFrameMembers))
                {
                    if (_doc.GetElement(member.InstanceElement.Id)?.Location is LocationCurve location && location.Curve is Line line)
                    {
                        location.Curve = Line.CreateBound(Mirror(line.GetEndPoint(0)), Mirror(line.GetEndPoint(1)));
                    }
                }
            }
        }
    }
}
