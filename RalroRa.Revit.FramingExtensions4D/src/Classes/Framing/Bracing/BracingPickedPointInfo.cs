/*
 * Records a brace pick as two framing segments, the picked one and the closest intersecting one,
 * with their orientations and side vectors, and persists them to XML. GetCornerBeams turns the
 * pair into one vertical and one horizontal beam.
 */
using RalroRa.ElementUtils;
using RalroRa.Revit.Extentions.Serialization;
using Autodesk.Revit.DB;
using System.Xml.Serialization;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Bracing
{
    public class BracingPickedPointInfo
    {
        public FramingExtensions4D.Classes.DataClasses.LineBeamAndSegmentUID ClosestIntersectingSegment { get; set; }

        /// <summary>
        /// XmlSerializer skips this point, so it is null after deserialization.
        /// </summary>
        [XmlIgnore]
        public Autodesk.Revit.DB.XYZ IntersectionPoint { get; set; }
        
        public RalroRa.Revit.Extentions.Serialization.XYZ VerticalStudPickedToSideVector { get; set; }
        public RalroRa.Revit.Extentions.Serialization.XYZ HorizontalPlatePickedToSideVector { get; set; }
        public FramingExtensions4D.Classes.DataClasses.LineBeamAndSegmentUID PickedSegment { get; set; }
        /// <summary>
        /// Both orientations default to Horizontal until set.
        /// </summary>
        public BracePickedType ClosestIntersectingSegmentType { get; set; } = BracePickedType.Horizontal;
        public BracePickedType PickedSegmentType { get; set; } = BracePickedType.Horizontal;

        public BracingPickedPointInfo(FramingExtensions4D.Classes.DataClasses.LineBeamAndSegmentUID pickedSegment)
        {
            PickedSegment = pickedSegment;
        }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild the object.
        /// </summary>
        public BracingPickedPointInfo()
        {

        }

        /// <summary>
        /// Only PickedSegmentType is read. If it is Vertical, the picked segment gives beamV; any
        /// other value sends it to beamH. Both segments must be set. A resolved element that is not
        /// a FamilyInstance yields null.
        /// </summary>
        public void GetCornerBeams(Document doc, out FamilyInstance beamV, out FamilyInstance beamH)
        {
            if (PickedSegmentType == BracePickedType.Vertical)
            {
                beamV = CollectorUtils.GetElement(doc, PickedSegment.SegmentBeamUID) as FamilyInstance;
                beamH = CollectorUtils.GetElement(doc, ClosestIntersectingSegment.SegmentBeamUID) as FamilyInstance;
                return;
            }
            beamH = CollectorUtils.GetElement(doc, PickedSegment.SegmentBeamUID) as FamilyInstance;
            beamV = CollectorUtils.GetElement(doc, ClosestIntersectingSegment.SegmentBeamUID) as FamilyInstance;
        }

    }
}
