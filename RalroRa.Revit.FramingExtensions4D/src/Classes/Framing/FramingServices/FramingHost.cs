using System.Linq;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    /// <summary>
    /// A frame host: the element that holds the frames (a wall, floor or roof, or a part of one) and the host it
    /// comes from.
    /// </summary>
    public class FramingHost
    {
        public FramingHost(Element directFrameHost)
        {
            DirectFrameHost = directFrameHost;
            Document = directFrameHost.Document;
            ParentHost = directFrameHost is Part part
                ? Document.GetElement(part.GetSourceElementIds().First().HostElementId) ?? directFrameHost
                : directFrameHost;
            Fv = new FrameVectors(XYZ.BasisZ);
        }

        public Document Document { get; }

        public Element DirectFrameHost { get; }

        public Element ParentHost { get; }

        public FrameVectors Fv { get; }
    }

    /// <summary>
    /// The directions of a frame.
    /// </summary>
    public class FrameVectors
    {
        public FrameVectors(XYZ bottomToTop)
        {
            BottomToTop = bottomToTop;
        }

        public XYZ BottomToTop { get; }
    }
}
