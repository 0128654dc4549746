/*
 * Defines thirty named options, each fixed to an explicit integer from 0 to 29, so a member's
 * number does not change if members are reordered.
 */
namespace RalroRa.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing
{
    /// <summary>
    /// Values run without gaps or duplicates, so a new member should take 30 to keep existing
    /// numbers unchanged.
    /// </summary>
    public enum NailingLineOffsetType
    {
        /// <summary>
        /// Zero is the default value of this enum type, so an unassigned field reads as
        /// FromSideEdge_Nr1.
        /// </summary>
        FromSideEdge_Nr1 = 0,
        FromSideEdge_Nr1_Top = 1,
        FromSideEdge_Nr1_Bottom = 2,
        FromSideEdge_Nr1_Vertical = 3,
        FromSideEdge_Nr1_Left = 4,
        FromSideEdge_Nr1_Right = 5,
        FromParallelSplitEdge_Nr2 = 6,
        FromSelf_Nr3 = 7,
        FromSelfEnd_Nr4 = 8,
        FromSelfEnd_Nr4Studs = 9,
        FromSplitingEdge_Nr5 = 10,
        MinimalFromSideEdge_Nr6 = 11,
        NailingSpacing = 12,
        NailingSpacingInterior = 13,
        NailingSpacingExterior = 14,
        NailingDeviceIndex = 15,
        NailToStuds = 16,
        VerticalCenterNailingbyWidth = 17,
        HorizontalCenterNailingbyLength = 18,
        FromSplitingEdgeVertical_Nr5 = 19,
        TopHeaderNailedWithStuds = 20,
        RotatedTopPlateNailedWithStuds = 21,
        NailersFilteringRules = 22,
        StaggerOffsetAtSplit = 23,
        NLEndHorizontalAtSplit_Nr9 = 24,
        NLEndVerticalAtSplit_Nr10 = 25,
        OpeningBottomEdge = 26,
        OpeningTopEdge = 27,
        OpeningLeftEdge = 28,
        OpeningRightEdge = 29,
    }
}
