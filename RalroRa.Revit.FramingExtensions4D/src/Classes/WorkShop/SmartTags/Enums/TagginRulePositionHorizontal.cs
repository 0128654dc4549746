/*
 * Defines the horizontal and vertical position choices for a smart tag. Each member has a caption
 * key and display text. Center, PositionByHost and ByElementRebar use the same keys in both enums.
 */
using RalroRa.Wpf.Extensions.Attributes;

namespace RalroRa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags.Enums
{
    /// <summary>
    /// Properties in the <see cref="TagginRule"/> instance that 
    /// determines the horizontal position of smart tag.
    /// </summary>
    public enum TagginRulePositionHorizontal
    {
        /// <summary>
        /// No explicit values are set, so Left is 0 and ByElementRebar is 4. Reordering members
        /// would change the stored integers.
        /// </summary>
        [LocalizationKeyAttribute("globalCaptionLeft", "left")]
        Left,
        [LocalizationKeyAttribute("globalCaptionRight", "right")]
        Right,
        [LocalizationKeyAttribute("globalCaptionCenter", "center")]
        Center,
        [LocalizationKeyAttribute("globalCaptionPositionByHost", "position by host")]
        PositionByHost,
        [LocalizationKeyAttribute("globalCaptionByElement", "By Element")]
        ByElementRebar,
    }

    /// <summary>
    /// Vertical counterpart of the enum above, with Top and Bottom in place of Left and Right, so
    /// both number 0 to 4 in matching order.
    /// </summary>
    public enum TagginRulePositionVertical
    {
        [LocalizationKeyAttribute("globalCaptionTop", "top")]
        Top,
        [LocalizationKeyAttribute("globalCaptionBottom", "bottom")]
        Bottom,
        [LocalizationKeyAttribute("globalCaptionCenter", "center")]
        Center,
        [LocalizationKeyAttribute("globalCaptionPositionByHost", "position by host")]
        PositionByHost,
        [LocalizationKeyAttribute("globalCaptionByElement", "By Element")]
        ByElementRebar,
    }
}
