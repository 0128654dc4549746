using System.Collections.Generic;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Selection
{
    /// <summary>
    /// A frame host with its frames.
    /// </summary>
    public class WallAndFrames
    {
        public WallAndFrames(FramingHost frameHost, List<TotalFrame> frames)
        {
            FrameHost = frameHost;
            Frames = frames;
        }

        public FramingHost FrameHost { get; }

        public List<TotalFrame> Frames { get; }
    }
}
