using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Selection
{
    /// <summary>
    /// The framed hosts of the selection: the selected hosts, and the hosts of the selected frame members and openings.
    /// </summary>
    public static class FramedHostObjectSelectionManager
    {
        /// <summary>
        /// The selected framed hosts of that kind, each with its frames.
        /// </summary>
        public static List<WallAndFrames> GetFramesFromSelectionByHostType(UIApplication uiApp, FrameHostType hostType)
        {
            var uiDoc = uiApp.ActiveUIDocument;
            return GetFramedHosts(uiDoc.Document, uiDoc.Selection.GetElementIds(), host => IsHostOfType(host, hostType))
                .Select(host => new WallAndFrames(host, TotalFrameUtils.GetFrames(host)))
                .ToList();
        }

        /// <summary>
        /// The framed walls, floors or roofs (as asked) of the selection, or of one picked element when the selection
        /// is empty and a pick is asked for, each with its frames.
        /// </summary>
        /// <param name="onlySelectedFrames">Whether a host selected through its members keeps only those members' frames.</param>
        /// <param name="includeVirtualFrames">Whether virtual frames are kept.</param>
        public static List<WallAndFrames> GetHostsAndFramesFromStudOrHost(Document doc, UIDocument uiDoc, string statusPrompt,
            bool includeWalls, bool includeFloors, bool includeRoofs, bool pickWhenSelectionEmpty, bool onlySelectedFrames,
            bool includeVirtualFrames, ISelectionFilter pickFilter)
        {
            var ids = uiDoc.Selection.GetElementIds();
            if (ids.Count == 0 && pickWhenSelectionEmpty)
            {
                try
                {
                    ids = new List<ElementId> { uiDoc.Selection.PickObject(ObjectType.Element, pickFilter, statusPrompt).ElementId };
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                    return new List<WallAndFrames>();
                }
            }
            var selectedFrameIds = ids.Select(id => StudInfo.GetStudInfo(doc.GetElement(id))?.FrameId).Where(id => id != null).ToList();
            return GetFramedHosts(doc, ids, host => (includeWalls && IsHostOfType(host, FrameHostType.Wall))
                                                    || (includeFloors && IsHostOfType(host, FrameHostType.Floor))
                                                    || (includeRoofs && IsHostOfType(host, FrameHostType.Roof)))
                .Select(host => new WallAndFrames(host, TotalFrameUtils.GetFrames(host)
                    .Where(frame => (!onlySelectedFrames || selectedFrameIds.Contains(frame.Id))
                                    && (includeVirtualFrames || frame.DefaultFrameInfo.DefaultCommonFramingSettings.ConfigType != Config.ConfigurationType.Virtual))
                    .ToList()))
                .ToList();
        }

        /// <summary>
        /// Whether the host (or the host a part comes from) is a wall, floor or roof as the kind says.
        /// </summary>
        private static bool IsHostOfType(FramingHost host, FrameHostType hostType)
        {
            switch (hostType)
            {
                case FrameHostType.Wall:
                case FrameHostType.WallFrame:
                    return host.ParentHost is Wall;
                case FrameHostType.Floor:
                case FrameHostType.FloorFrame:
                    return host.ParentHost is Floor;
                case FrameHostType.Roof:
                case FrameHostType.RoofFrame:
                    return host.ParentHost is RoofBase;
                default:
                    return false;
            }
        }

        private static List<FramingHost> GetFramedHosts(Document doc, IEnumerable<ElementId> ids, System.Func<FramingHost, bool> isWanted)
        {
            var hosts = new List<FramingHost>();
            foreach (var element in ids.Select(doc.GetElement).Where(e => e != null))
            {
                var studInfo = StudInfo.GetStudInfo(element);
                var hostElement = studInfo != null ? doc.GetElement(studInfo.HostUniqueId) : (element as FamilyInstance)?.Host ?? element;
                if (hostElement == null || hosts.Any(h => h.DirectFrameHost.Id == hostElement.Id) || !TotalFrameUtils.IsFramed(hostElement))
                {
                    continue;
                }
                var host = new FramingHost(hostElement);
                if (isWanted(host))
                {
                    hosts.Add(host);
                }
            }
            return hosts;
        }
    }
}
