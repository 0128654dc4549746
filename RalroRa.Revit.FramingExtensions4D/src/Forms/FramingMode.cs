/*
 * Defines numbered framing modes and main window kinds. Explicit values keep the integers stable,
 * and Other sits apart at 99.
 */
namespace RalroRa.Revit.FramingExtensions4D.Forms
{
    public enum FramingMode
    {
        Frame = 0,
        Modify = 1,
        ModifyMultipleConnections = 2,
        ModifyTJoin = 3,
        ModifyNonTJoin = 4,
        ModifyBracing = 5,
        ModifyBraceGroup = 6,
        ModifyHorizontal = 7,
        ModifyVertical = 8,
    }

    public enum MainWindowType
    {
        Framing = 0,
        Opening = 1,
        Details = 2,
        ShopDrawing = 3,
        Other = 99,
    }
}
