using System;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile
{
    /// <summary>
    /// A straight segment of a frame host's profile, with how its ends join the neighbouring segments.
    /// </summary>
    public class ProfileSegment
    {
        public ProfileSegment(Line line)
        {
            Line = line;
        }

        public Line Line { get; }

        public bool IsEndLeft { get; set; }

        public bool IsEndRight { get; set; }

        public bool IsTConnectionStart { get; set; }

        public bool IsTConnectionEnd { get; set; }

        /// <summary>
        /// The segment's pitch in radians against the plane perpendicular to the bottom-to-top direction, rising
        /// positive; zero when the plates are not rotated by the slope.
        /// </summary>
        public double GetRealPitch(bool rotateBySlope, XYZ bottomToTopDirection)
        {
            if (!rotateBySlope)
            {
                return 0;
            }
            var direction = (Line.GetEndPoint(1) - Line.GetEndPoint(0)).Normalize();
            return Math.Asin(Math.Max(-1, Math.Min(1, direction.DotProduct(bottomToTopDirection.Normalize()))));
        }
    }

    /// <summary>
    /// A ridge of a frame host's profile.
    /// </summary>
    public class Ridge
    {
    }
}
