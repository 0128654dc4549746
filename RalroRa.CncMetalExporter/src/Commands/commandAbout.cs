/*
 * Shows the about dialog. The UI language is chosen with English as fallback, the application
 * domain is set up with product data and the help address, and the culture is reset. The licensing
 * manager then displays package and component information with a localized extra text.
 */
using System.Text;
using System.Drawing.Imaging;

using System.Windows;

using Autodesk.Revit.Attributes;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RalroRa.CncMetalExporter.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]

    public class commandAbout : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Ac.Mui.Localization.Language = RalroRa.Utilities.AppDomainUtils.ConfigAppDomain.GetDesiredLanguage("en");

            RalroRa.Utilities.AppDomainUtils.ConfigAppDomain.InitAppDomain(Ac.Mui.Localization.Language, Properties.Resources.ApplicationData_ProductE3, Properties.Resources.ApplicationData_SubProductE3, commandEHelp.GetHelpURL());

            Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();
            string extraInfo = Ac.Mui.Localization.GetString("labelAboutText");

            Ac.Products.Licence.Manager.ShowAboutInfo(CurrentPackage.InstalledPackage, CurrentPackage.Package, CurrentComponentId.Id, extraInfo, RalroRa.Revit.Extentions.Licencing.LicencingManager.ShowLicButton);
            return Result.Succeeded;
        }
    }
}
