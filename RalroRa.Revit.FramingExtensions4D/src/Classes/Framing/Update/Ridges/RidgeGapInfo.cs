/*
 * Plain data holder grouping a ridge, the profile segments on its left and right, a ridge beam
 * count and a ridge block, with no logic.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges
{
    public class RidgeGapInfo
    {
        public Ridge Ridge;
        public ProfileSegment SegmentOnLeft;
        public ProfileSegment SegmentOnRight;
        public int CountOfRidgeBeams;

        public RidgeBlock RidgeBlock;
    }
}
