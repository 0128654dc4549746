using System;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class MitterByParameters
    {
        private const double AngleTolerance = 1e-6;

        /// <summary>
        /// Whether a plate at this pitch (radians) meets the studs at a right angle, that is, lies flat; the same for
        /// top and bottom plates.
        /// </summary>
        public static bool IsAngle90(double pitch, bool bottom)
        {
            return Math.Abs(pitch) < AngleTolerance;
        }
    }
}
