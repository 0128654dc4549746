/*
 * Implements ILeftRightSetter as a no-op: both perpendicular-join methods take the current and
 * next profile segments and change no flag on either.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public class EmptyLeftRightSetter : ILeftRightSetter
    {
        public void CurrentIsPerpendicularSetNext<T>(T current, T next) where T : ProfileSegment
        {

        }

        public void NextIsPerpendicularSetCurrent<T>(T current, T next) where T : ProfileSegment
        {

        }
    }
}
