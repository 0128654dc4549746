/*
 * Opens the online help in the browser and records the command as a usage event. GetHelpURL is
 * also used by the menu and by the about command.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using System.Text;
using Autodesk.Revit.DB;
namespace RalroRa.CncMetalExporter.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]

    public class commandEHelp : IExternalCommand
    {
        #region IExternalCommand Members

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Core.InitializeGA(commandData.Application);

            Ac.Gui.Controls.HttpLinkLauncher.OpenLink(GetHelpURL());

            // The event always reports Succeeded, because the result of opening the link is not
            // checked.
            RalroRa.DataAnalytics.GoogleAnalytics.Ga4Helper.SendCommandEventToGa(Ac.Mui.Localization.GetString("commandEHelp"), Result.Succeeded.ToString(), "None");
            RalroRa.DataAnalytics.GoogleAnalytics.Ga4Helper.SendEvents();
            return Result.Succeeded;
        }

        static public string GetHelpURL()
        {
            // A component parameter "EHelpUrl" overrides the built-in help address. Only null
            // falls back, so an empty value is returned as it is.
            if (CurrentComponent.Component.Parameters.GetValue("EHelpUrl") != null)
            {
                return CurrentComponent.Component.Parameters.GetValue("EHelpUrl");
            }
            else
            {
                return "https://docs.vendor.example/design-data-management-and-exchange/cnc-exporters/cnc-metal-exporter";
            }
        }
        #endregion
    }
}
