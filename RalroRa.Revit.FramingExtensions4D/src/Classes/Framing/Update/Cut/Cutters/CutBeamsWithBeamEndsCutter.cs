/*
 * Finds vertical elements intersecting the beam's ends and cuts each through the multi-host
 * cutting service.
 */
using System.Collections.Generic;
using System.Linq;
using RalroRa.CollectionExtensions;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.Cut.Cutters;

public class CutBeamsWithBeamEndsCutter : ICutBeamsWithBeamEndCutter
{

    public bool Cut<T>(T beam, IEnumerable<T> allVertical) where T :Element
    {
        // ToList makes every Cut call run; Any then reports only whether any intersecting element
        // was found, ignoring Cut's results.
        return CustomConnectionCutWithEndsCutter
            .GetBeamsIntersectingBeamsEnds(beam.Document, beam, allVertical, beam.GetB(), beam.GetH())
            .Select(b => MultiHostCutBeamsService.Cut(b, beam.OfOneExt()))
            .ToList()
            .Any();

    }
}
