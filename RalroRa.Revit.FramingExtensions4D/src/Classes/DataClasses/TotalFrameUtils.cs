using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RalroRa.ElementUtils;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// Frames of frame hosts.
    /// </summary>
    public static class TotalFrameUtils
    {
        private const string FramesParameterName = "FM Frames";

        /// <summary>
        /// The frames the host keeps, each with its members found in the document.
        /// </summary>
        public static List<TotalFrame> GetFrames(FramingHost frameHost)
        {
            var xml = ParameterUtilsAc.GetParameterValueString(frameHost.DirectFrameHost, FramesParameterName);
            var frames = string.IsNullOrWhiteSpace(xml)
                ? new List<TotalFrame>()
                : Serializer.DeserializeXml(xml, typeof(List<TotalFrame>), true) as List<TotalFrame> ?? new List<TotalFrame>();
            foreach (var frame in frames)
            {
                frame.FramingHost = frameHost;
                frame.AllFrameMembers = frame.MemberUniqueIds
                    .Select(uid => frameHost.Document.GetElement(uid) as FamilyInstance)
                    .Where(member => member != null)
                    .Select(member => new FrameMember(member, StudInfo.GetStudInfo(member)))
                    .Where(member => member.StudInfo != null)
                    .ToList();
            }
            return frames;
        }

        /// <summary>
        /// Whether the element keeps frames.
        /// </summary>
        public static bool IsFramed(Element element)
        {
            return !string.IsNullOrEmpty(ParameterUtilsAc.GetParameterValueString(element, FramesParameterName));
        }

        /// <summary>
        /// Stores the frames on their host; answers whether the host took them.
        /// </summary>
        public static bool SetFrames(FramingHost frameHost, List<TotalFrame> frames)
        {
            return ParameterUtilsAc.SetParameterValue(frameHost.DirectFrameHost, FramesParameterName, Serializer.SerializeXml(frames));
        }

        /// <summary>
        /// The host's main (system) frame, which other frames align with; null when it has none.
        /// </summary>
        public static TotalFrame GetMainFrameForAlignWithMainFrame(FramingHost frameHost, TotalFrame frame)
        {
            return GetFrames(frameHost).FirstOrDefault(f => f.DefaultFrameInfo.DefaultCommonFramingSettings.ConfigType == Config.ConfigurationType.System);
        }

        /// <summary>
        /// The frame's members that run bottom to top, with their lines, found in the document.
        /// </summary>
        /// <param name="studTypes">The kinds of member taken; null for all.</param>
        /// <param name="settings">Whether members built in place are left out.</param>
        /// <param name="orderByPosition">Whether the lines are ordered by their start points along the host's location line
        /// (X, then Y, for a host without one).</param>
        public static List<LineBeamAndSegmentUID> GetVerticalLinesAndBeams(TotalFrame frame, Document doc, List<StudType> studTypes,
            VerticalFreeNoggingSettings settings, bool orderByPosition)
        {
            var bottomToTop = frame.FramingHost?.Fv.BottomToTop ?? XYZ.BasisZ;
            var lines = new List<LineBeamAndSegmentUID>();
            foreach (var member in frame.AllFrameMembers)
            {
                var beam = doc.GetElement(member.InstanceElement.UniqueId) as FamilyInstance;
                if (beam == null
                    || (studTypes != null && !studTypes.Contains(member.StudInfo.StudType))
                    || (settings.OpeningSettings.DontTakeBuildInPlace && member.StudInfo.BuildInPlace)
                    || !((beam.Location as LocationCurve)?.Curve is Line line)
                    || Math.Abs(Math.Abs(line.Direction.DotProduct(bottomToTop)) - 1) > 1e-6)
                {
                    continue;
                }
                lines.Add(new LineBeamAndSegmentUID(line, frame.Id, beam, member.StudInfo.StudType));
            }
            var alongHost = ((frame.FramingHost?.ParentHost.Location as LocationCurve)?.Curve as Line)?.Direction ?? XYZ.BasisX;
            return orderByPosition
                ? lines.OrderBy(l => l.SegmentLine.GetEndPoint(0).DotProduct(alongHost)).ThenBy(l => l.SegmentLine.GetEndPoint(0).Y).ToList()
                : lines;
        }
    }

    /// <summary>
    /// A frame's configuration as XML text.
    /// </summary>
    public static class TotalWallFrameToDefaultFrameInfoUtils
    {
        public static string ConvertToXml(TotalFrame frame)
        {
            return Serializer.SerializeXml(frame.DefaultFrameInfo);
        }
    }
}
