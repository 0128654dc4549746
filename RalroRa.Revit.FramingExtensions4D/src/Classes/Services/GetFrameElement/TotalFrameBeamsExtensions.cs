using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Services.GetFrameElement
{
    public static class TotalFrameBeamsExtensions
    {
        /// <summary>
        /// The frame's members of these kinds that the document holds and the filter (if any) accepts.
        /// </summary>
        public static List<FamilyInstance> GetBeams(this TotalFrame frame, Document doc, List<StudType> studTypes, Func<FamilyInstance, bool> filter)
        {
            return frame.AllFrameMembers
                .Where(member => studTypes.Contains(member.StudInfo.StudType))
                .Select(member => doc.GetElement(member.InstanceElement.UniqueId) as FamilyInstance)
                .Where(beam => beam != null && (filter == null || filter(beam)))
                .ToList();
        }
    }
}
