/*
 * Implements ICutsPrecollector without inspecting the element or its faces, returning whatever
 * list is assigned to Cuts (empty by default).
 */
using System.Collections.Generic;
using RalroRa.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using RalroRa.GeometryAnalyzer.Models;

namespace RalroRa.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Returns the Cuts reference itself, so a caller that modifies the result also changes
        // Cuts.
        return Cuts;
    }
}
