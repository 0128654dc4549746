using Autodesk.Revit.DB;
namespace RalroRa.Geometry;

/// <summary>
/// Points of curves
/// </summary>
public static class CurveUtils
{
    /// <summary>
    /// The start (0) or end (1) point of the curve; throws for an unbound curve.
    /// </summary>
    public static XYZ GetEndPoint(Curve curve, int index)
    {
        return curve.GetEndPoint(index);
    }
}
