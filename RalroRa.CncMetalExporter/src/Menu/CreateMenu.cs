using System.Reflection;
using RalroRa.CncMetalExporter.Commands;
using RalroRa.CncMetalExporter.Properties;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using RalroRa.Revit.Extentions.AppVerCheckUtils;
using Ac.Revit.Menu;

namespace RalroRa.CncMetalExporter.Menu
{
    internal class CreateMenu
    {
        static public bool InitializedFromRevitStartUp = false;

        static public bool includeSetLocationMarks = true;

        static public bool includeCalculateScrews = true;

        static public void Create(UIControlledApplication application)
        {
            if (application.ControlledApplication.Product != ProductType.BuildingMaker )
            {
                string assemblyfile = Assembly.GetExecutingAssembly().Location;

                Panel panel = new Panel(CurrentComponent.Component.Definition.Id, CurrentComponent.Component.DisplayName);

                bool isUpdatePossible = false;

                if (InitializedFromRevitStartUp == true && application.ControlledApplication.Product == ProductType.Structure)
                {
                    string updateUrl = "";

                    string appShortName = "";
                    try
                    {
                        appShortName = CurrentComponent.Component.Parameters.GetValue("AppShortName");
                    }
                    catch { }

                    isUpdatePossible = VersionCheck.IsUpdateRequiredForCurrentBuild(appShortName, ref updateUrl, CurrentPackage.Package.Definition.Id, CurrentPackage.Package.VersionMinor, CurrentPackage.Package.Definition.VersionMajor, CurrentPackage.Package.VersionBuild);

                    Commands.commandUpdate.UpdateUrl = updateUrl;
                }

                DropDownButton createdMainMenu = new DropDownButton(CurrentComponent.Component.Definition.Id, CurrentComponent.Component.DisplayName);
                CurrentComponent.SetBitmapForMainButton(createdMainMenu, isUpdatePossible);

                panel.Items.Add(createdMainMenu);

                Command section1 = new Command(typeof(cSetDefaultCNC).FullName, Ac.Mui.Localization.GetString("cSetDefaultCNC"), assemblyfile, typeof(cSetDefaultCNC).FullName);
                Command section3_1 = new Command(typeof(cExportDirectoryConfiguration).FullName, Ac.Mui.Localization.GetString("cExportDirectoryConfiguration"), assemblyfile, typeof(cExportDirectoryConfiguration).FullName);
                Command section3_2 = new Command(typeof(cExportToCNC).FullName, Ac.Mui.Localization.GetString("cExportToCNC"), assemblyfile, typeof(cExportToCNC).FullName);
                
                createdMainMenu.Items.Add(section1);

                createdMainMenu.Items.Add(new Separator());

                createdMainMenu.Items.Add(section3_1);

                createdMainMenu.Items.Add(new Separator());

                createdMainMenu.Items.Add(section3_2);

                Command section2_1 = new Command(typeof(cCalulateCNCSrewsWall).FullName, Ac.Mui.Localization.GetString("cCalulateCNCSrewsWall"), assemblyfile, typeof(cCalulateCNCSrewsWall).FullName);
                Command section2_2 = new Command(typeof(cCalulateCNCSrewsFloor).FullName, Ac.Mui.Localization.GetString("cCalulateCNCSrewsFloor"), assemblyfile, typeof(cCalulateCNCSrewsFloor).FullName);
                Command section2_3 = new Command(typeof(cCalulateCNCSrewsTruss).FullName, Ac.Mui.Localization.GetString("cCalulateCNCSrewsTruss"), assemblyfile, typeof(cCalulateCNCSrewsTruss).FullName);
                Command section2_4 = new Command(typeof(cCalulateCNCSrewsRoof).FullName, Ac.Mui.Localization.GetString("cCalulateCNCSrewsRoof"), assemblyfile, typeof(cCalulateCNCSrewsRoof).FullName);

                createdMainMenu.Items.Add(new Separator());

                createdMainMenu.Items.Add(section2_1);
                createdMainMenu.Items.Add(section2_2);
                createdMainMenu.Items.Add(section2_3);
                createdMainMenu.Items.Add(section2_4);

                createdMainMenu.Items.Add(new Separator());

                createdMainMenu.Items.Add(new Command(typeof(commandEHelp).FullName, Ac.Mui.Localization.GetString("commandEHelp"), assemblyfile, typeof(commandEHelp).FullName, Resources.icon_16x16_help));

                createdMainMenu.Items.Add(new Command(typeof(commandAbout).FullName, Ac.Mui.Localization.GetString("commandAbout"), assemblyfile, typeof(commandAbout).FullName, Resources.icon_16x16_about1));

                if (isUpdatePossible == true)
                {
                    createdMainMenu.Items.Add(new Command(typeof(commandUpdate).FullName, VersionCheck.GetUpdateFunctionName(CurrentPackage.Package.Components.Count, CurrentPackage.Package.DisplayName), assemblyfile, typeof(commandUpdate).FullName, Resources.recommendedupdate32));
                }

                Ac.Revit.Menu.MenuCreator.Create(application, panel, CurrentPackage.Package.Parameters.GetValue("RibbonTabName"), CurrentComponent.Component.Parameters.GetValue("RibbonTabName"));

                try
                {
                    ContextualHelp contextualHelp = new ContextualHelp(ContextualHelpType.Url, commandEHelp.GetHelpURL());
                    createdMainMenu.CreatedButton.SetContextualHelp(contextualHelp);

                    foreach (var item in createdMainMenu.CreatedButton.GetItems())
                    {
                        item.SetContextualHelp(contextualHelp);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
