using Autodesk.Revit.DB;
namespace RalroRa.Geometry;

/// <summary>
/// Comparison of lines
/// </summary>
public static class LineUtils
{
    /// <summary>
    /// Whether both lines are null, or both have the same start and the same end point.
    /// </summary>
    public static bool AreLinesEqual(Line? x, Line? y)
    {
        if (x == null || y == null)
        {
            return x == y;
        }
        return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0))
               && CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
    }
}
