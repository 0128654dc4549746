using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Nogging
{
    /// <summary>
    /// Class that holds information about the element we want to nog
    /// </summary>
    public class ElementToSplitInfo : LineBeamAndSegmentUID
    {
        /// <summary>
        /// The item holding the information about the item we want to nog
        /// </summary>
        public ItemInJoinVm CustomItemRepresentingBeam { get; set; }

        /// <summary>
        /// The gap between the beams
        /// </summary>
        public double Gap { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementToSplitInfo"/> class.
        /// </summary>
        /// <param name="segmentLine">The segment line - the line beam is overlapping</param>
        /// <param name="segmentUid">The segment reference</param>
        /// <param name="segmentBeam">The segment line beam</param>
        /// <param name="gap">The gap between the beams we'll use</param>
        /// <param name="typeOStud">The type of stud this beam relates too</param>
        /// <param name="item">The 'CustomItemRepresentingBeam' item</param>
        public ElementToSplitInfo(Line segmentLine, string segmentUid, FamilyInstance segmentBeam, double gap, StudType typeOStud = StudType.INVALID, ItemInJoinVm item = null)
            : base(segmentLine, segmentUid, segmentBeam, typeOStud)
        {
            // The item defaults to null when none is passed, so anything reading
            // CustomItemRepresentingBeam must handle a missing joint item.
            CustomItemRepresentingBeam = item;
            // The gap is stored exactly as given, with no check on its sign or size. The base
            // constructor has already stored the line, uid, beam and stud type, which defaults to
            // StudType.INVALID.
            Gap = gap;
        }
    }
}
