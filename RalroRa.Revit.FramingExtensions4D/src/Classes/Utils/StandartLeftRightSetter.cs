/*
 * Marks the segment beside a perpendicular one as having a left or right end, or a T-connection,
 * depending on whether the perpendicular segment's pitch counts as 90 degrees. The constructor's
 * arguments feed both the pitch lookup and the 90-degree test.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public class StandartLeftRightSetter : ILeftRightSetter
    {
        private readonly bool _bottom;
        private readonly bool _rotateBySlope;
        private readonly XYZ _bottomToTopDirection;

        /// <summary>
        /// Always true here, so both methods always apply their marking.
        /// </summary>
        private readonly bool setLeftRightInPerpendicularJoins = true;

        public StandartLeftRightSetter(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection)
        {
            _bottom = bottom;
            _rotateBySlope = rotateBySlope;
            _bottomToTopDirection = bottomToTopDirection;
        }

        /// <summary>
        /// The current segment is the perpendicular one, and its pitch decides what is set on next.
        /// Flags are only set to true and never cleared.
        /// </summary>
        public void CurrentIsPerpendicularSetNext<T>(T current, T next) where T : ProfileSegment
        {
            if (setLeftRightInPerpendicularJoins)
            {
                if (MitterByParameters.IsAngle90(current.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom))
                {
                    next.IsEndLeft = true;
                }
                else
                {
                    next.IsTConnectionStart = true;
                }
            }
        }

        /// <summary>
        /// This mirrors the method above: the pitch of next decides, and current gets a right end
        /// or a T-connection end.
        /// </summary>
        public void NextIsPerpendicularSetCurrent<T>(T current, T next) where T : ProfileSegment
        {
            if (setLeftRightInPerpendicularJoins)
            {
                if (MitterByParameters.IsAngle90(next.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom))
                {
                    current.IsEndRight = true;
                }
                else
                {
                    current.IsTConnectionEnd = true;
                }
            }
        }
    }
}
