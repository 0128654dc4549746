/*
 * Shares the document's display unit system through a static field, which the headless startup
 * assigns before the export.
 */
using Autodesk.Revit.DB;

namespace RalroRa.CncMetalExporter.TrussUtils
{
    public static class GuiUnits
    {
        public static DisplayUnit UnitSystem;
    }
}
