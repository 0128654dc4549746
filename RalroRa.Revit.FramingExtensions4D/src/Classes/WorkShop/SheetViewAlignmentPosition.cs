/*
 * Lists three alignment positions along the top of a sheet. Each has a caption key and display
 * text, and explicit values fix its integer.
 */
using RalroRa.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm;

namespace RalroRa.Revit.FramingExtensions4D.Classes.WorkShop
{
    public enum SheetViewAlignmentPosition
    {
        [Localized("globalCaptionTopLeft", "Top Left")]
        TopLeft = 0,
        [Localized("globalCaptionTopCenter", "Top Center")]
        TopCenter = 1,
        [Localized("globalCaptionTopRight", "Top Right")]
        TopRight = 2,
    }
}
