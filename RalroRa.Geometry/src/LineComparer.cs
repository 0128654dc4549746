/*
 * Lets hash-based collections treat Revit lines as equal through LineUtils, hashing each line by
 * the text of its two endpoints.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
namespace RalroRa.Geometry;

/// <summary>
/// Comparer for comparing geometric line entities
/// </summary>
public class LineComparer : IEqualityComparer<Line>
{
    public bool Equals(Line? x, Line? y)
    {
        return LineUtils.AreLinesEqual(x, y);
    }

    public int GetHashCode(Line obj)
    {
        try
        {
            return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1)).GetHashCode();
        }
        catch { }
        // If reading either endpoint throws, the line's own hash code is used instead.
        return obj.GetHashCode();
    }
}
