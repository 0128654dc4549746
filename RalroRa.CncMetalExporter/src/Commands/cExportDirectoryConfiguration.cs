/*
 * Revit command that runs the export-destination configuration dialog through Core, passing its
 * own method as the work delegate, and returns the Result that Core.Start reports.
 */
#region Namespaces
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Mui;
using RalroRa.CncUtils;
using RalroRa.CncUtils.ExportDestination;
#endregion

namespace RalroRa.CncMetalExporter.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cExportDirectoryConfiguration : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Core c = new Core(commandData.Application, ShowExportConfigurationDialog, Localization.GetString("cExportDirectoryConfiguration"));
            return c.Start();
        }

        /// <summary>
        /// Reads the document from the active UI document, so it assumes one is open, and returns
        /// the dialog helper's Result directly.
        /// </summary>
        Result ShowExportConfigurationDialog(UIApplication uiApp)
        {
            return CncExportDestinationHelpers.ShowConfigurationDialog(uiApp,
                Localization.GetString("cExportDirectoryConfiguration"),
                uiApp.ActiveUIDocument.Document);
        }
    }
}
