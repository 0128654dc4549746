using System.Xml.Serialization;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;

namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// A line of a frame with the beam on it and the profile segment it belongs to. The line and the beam are not
    /// serialized; their unique ids are.
    /// </summary>
    public class LineBeamAndSegmentUID
    {
        public LineBeamAndSegmentUID()
        {
        }

        public LineBeamAndSegmentUID(Line segmentLine, string segmentUid, FamilyInstance segmentBeam, StudType typeOStud)
        {
            SegmentLine = segmentLine;
            SegmentUID = segmentUid;
            SegmentBeam = segmentBeam;
            SegmentBeamUID = segmentBeam?.UniqueId;
            TypeOfStud = typeOStud;
        }

        [XmlIgnore]
        public Line SegmentLine { get; set; }

        public string SegmentUID { get; set; }

        [XmlIgnore]
        public FamilyInstance SegmentBeam { get; set; }

        public string SegmentBeamUID { get; set; }

        public StudType TypeOfStud { get; set; }
    }

    /// <summary>
    /// A vertical line of a frame with its beam.
    /// </summary>
    public class VerticalFrameSegment : LineBeamAndSegmentUID
    {
    }
}
