/*
 * Gathers wall-and-frame groups through the selection manager and hands them to a
 * MirrorFramesManager built on the same document.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Collections.Generic;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Mirror
{
    public class MirrorFrames
    {
        public static Result PromptToMirrorFrame(UIDocument uiDoc)
        {
            List<FramingExtensions4D.Classes.Selection.WallAndFrames> hostsAndFrames =
                FramingExtensions4D.Classes.Selection.FramedHostObjectSelectionManager.GetHostsAndFramesFromStudOrHost(
                uiDoc.Document, uiDoc, string.Empty, true, false, false,
                false, false, true, null);

            // The manager uses the same Document the groups were read from, so the elements it
            // gets belong to it.
            MirrorFramesManager mirrorFramesManager = new MirrorFramesManager(uiDoc.Document);
            mirrorFramesManager.MirrorFrames(hostsAndFrames);

            // Succeeded is returned whatever the selection yields, even an empty list.
            return Result.Succeeded;
        }
    }
}
