/*
 * Lists the kinds of truss member, tagging each value with a Localized attribute that pairs a
 * label key with English text.
 */
using RalroRa.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm;

namespace RalroRa.Revit.FramingExtensions4D.TrussRT.TrussMemberMark
{
    public enum TrussMemberType
    {
        /// <summary>
        /// Invalid is declared first, so it is zero and the default value.
        /// </summary>
        [Localized("labelInvalid", "Invalid")]
        Invalid,

        [Localized("labelTopChord", "Top Chord")]
        TopChord,

        [Localized("labelBottomChord", "Bottom Chord")]
        BottomChord,

        [Localized("labelVerticalWeb", "Vertical Web")]
        VerticalWeb,

        [Localized("labelDiagonalWeb", "Diagonal Web")]
        DiagonalWeb,
    }
}
