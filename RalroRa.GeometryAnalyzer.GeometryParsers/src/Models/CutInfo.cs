namespace RalroRa.GeometryAnalyzer.Models;

/// <summary>
/// A cut of a parsed element.
/// </summary>
public class CutInfo
{
}
