using System;
using System.IO;

using System.Runtime.InteropServices;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;

using Autodesk.Revit.DB;

using System.Drawing.Imaging;
using RalroRa.CncMetalExporter.Commands;
using RalroRa.CncMetalExporter.Menu;

using RalroRa.Licensing;
using RalroRa.Utilities;
using RalroRa.Utilities.AppDomainUtils;

using Ac.Products.Licence;


namespace RalroRa.CncMetalExporter.Applications
{
    /// <summary>
    /// Dokumentation des Application-Objekts auf http://www.revitapidocs.com/. 
    /// Um den API-Objektkatalog anzuzeigen, wählen Sie ein Objekt, wie z.B. Application, und drücken Sie die F1-Taste.
    /// </summary>
    
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    
    public class StartUp : IExternalApplication
    {
        public Autodesk.Revit.UI.Result OnStartup(UIControlledApplication application)
        {
            Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();

            //App-Version Check for Architecture
            if (CheckCurrentPackageAndSoftware.Check() == false)
            {
                return Autodesk.Revit.UI.Result.Failed; //Add-In Start-Up gescheitert da falsche Version wurde gestartet!
            }

            Ac.Mui.Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

           
            CreateMenu.InitializedFromRevitStartUp = true;

            CreateMenu.Create(application);

            return Autodesk.Revit.UI.Result.Succeeded;
        }

        public Autodesk.Revit.UI.Result OnShutdown(UIControlledApplication application)
        {
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
