/*
 * Chooses the ILeftRightSetter that marks perpendicular joins between profile segments: a no-op
 * setter or the standard setter.
 */
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LeftRightSetterFactory
    {
        public static ILeftRightSetter Create(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection, bool miter, bool isertRidges, bool applyMitterOffToWallToolMitterTopBottomPlates)
        {
            // With ridges inserted, the standard setter is always returned; without ridges, the
            // no-op setter is used when miter is true or
            // applyMitterOffToWallToolMitterTopBottomPlates is false. Example: isertRidges false,
            // miter false, flag true gives the standard setter.
            if (!isertRidges)
            {
                if (miter || !applyMitterOffToWallToolMitterTopBottomPlates)
                {
                    return new EmptyLeftRightSetter();
                }
            }

            return new StandartLeftRightSetter(bottom, rotateBySlope, bottomToTopDirection);
        }
    }
}
