/*
 * Implements the beam-end cutter contract by undoing cuts between a beam and the given vertical
 * elements rather than applying them.
 */
using System.Collections.Generic;
using System.Security.Principal;
using RalroRa.ElementUtils;
using RalroRa.ElementUtils.CutUtils;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;
namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.Cut.Cutters;

public class BeamsUnCuter : ICutBeamsWithBeamEndCutter
{

    public bool Cut<T>(T beam, IEnumerable<T> allVertical) where T : Element
    {

        if (CutUtils.UnCutBeamsWithEachOther<T, T>(beam, allVertical))
        {
            // Regeneration runs only when the uncut call reports true, so unchanged documents skip
            // the cost.
            beam.Document.RegenerateDocument();
            return true;
        }
        return false;
    }
}
