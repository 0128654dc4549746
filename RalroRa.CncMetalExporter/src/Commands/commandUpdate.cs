/*
 * Opens the update download page in the browser. The address comes from the component's
 * "UpdateUrl" parameter when set, otherwise from the static field.
 */
using System.Drawing.Imaging;

using System.Windows;
using System.Windows.Interop;

using Autodesk.Revit.Attributes;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RalroRa.CncMetalExporter.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]

    public class commandUpdate : IExternalCommand
    {
        /// <summary>
        /// Starts with a built-in address, which CreateMenu overwrites with the version check's
        /// address when started from Revit in Structure.
        /// </summary>
        public static string UpdateUrl = "http://www.downloads.example/BIM-Tree-download-page-001/";

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Ac.Gui.Controls.HttpLinkLauncher.OpenLink(GetUpdateURL());

            return Result.Succeeded;
        }

        static public string GetUpdateURL()
        {
            if (CurrentComponent.Component.Parameters.GetValue("UpdateUrl") != null)
            {
                return CurrentComponent.Component.Parameters.GetValue("UpdateUrl");
            }
            else
            {
                return UpdateUrl;
            }
        }
    }
}
