using System;
using System.Collections.Generic;
using System.Linq;
using RalroRa.ElementUtils;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class SortUtilities
    {
        /// <summary>
        /// The frame hosts ordered by their Mark, hosts without one first.
        /// </summary>
        public static List<WallAndFrames> SortByFrameHostMark(List<WallAndFrames> hostsAndFrames)
        {
            return hostsAndFrames.OrderBy(h => ParameterUtilsAc.GetParameterValueString(h.FrameHost.DirectFrameHost, "Mark") ?? "", StringComparer.OrdinalIgnoreCase).ToList();
        }
    }
}
