/*
 * Carries one vertical frame segment, which stays null until assigned because the constructor sets
 * nothing.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges.MiddleStudRidge
{
    public class MiddleStudBlockManager
    {
        public VerticalFrameSegment Segment { get; set; }

        public MiddleStudBlockManager()
        {
        }
    }
}
