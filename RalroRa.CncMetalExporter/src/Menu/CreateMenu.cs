/*
 * Builds the add-in's ribbon entry: a panel with one drop-down button holding the configuration,
 * export, screw calculation, help and about commands. An update command is added when a newer
 * build is offered. The version check runs only when the menu is created from Revit startup in the
 * Structure product, and its address is handed to commandUpdate. After the ribbon exists, help
 * pointing to the help page is attached to the button and its items.
 */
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
        /// <summary>
        /// StartUp sets this to true just before calling Create. While it is false, no version
        /// check runs and no update command is added.
        /// </summary>
        static public bool InitializedFromRevitStartUp = false;

        static public bool includeSetLocationMarks = true;

        static public bool includeCalculateScrews = true;

        static public void Create(UIControlledApplication application)
        {
            // For the BuildingMaker product no menu is created at all.
            if (application.ControlledApplication.Product != ProductType.BuildingMaker )
            {
                string assemblyfile = Assembly.GetExecutingAssembly().Location;

                Panel panel = new Panel(CurrentComponent.Component.Definition.Id, CurrentComponent.Component.DisplayName);

                bool isUpdatePossible = false;

                // For example, when created from startup in Structure the check runs and may set
                // isUpdatePossible. In any other case isUpdatePossible stays false.
                if (InitializedFromRevitStartUp == true && application.ControlledApplication.Product == ProductType.Structure)
                {
                    string updateUrl = "";

                    string appShortName = "";
                    // A failure reading the parameter is ignored and leaves the short name empty,
                    // which is still passed to the check.
                    try
                    {
                        appShortName = CurrentComponent.Component.Parameters.GetValue("AppShortName");
                    }
                    catch { }

                    isUpdatePossible = VersionCheck.IsUpdateRequiredForCurrentBuild(appShortName, ref updateUrl, CurrentPackage.Package.Definition.Id, CurrentPackage.Package.VersionMinor, CurrentPackage.Package.Definition.VersionMajor, CurrentPackage.Package.VersionBuild);

                    // updateUrl starts empty, so if the check leaves it unchanged, the static
                    // address becomes empty.
                    Commands.commandUpdate.UpdateUrl = updateUrl;
                }

                DropDownButton createdMainMenu = new DropDownButton(CurrentComponent.Component.Definition.Id, CurrentComponent.Component.DisplayName);
                // The main button's icon reflects whether an update is offered.
                CurrentComponent.SetBitmapForMainButton(createdMainMenu, isUpdatePossible);

                panel.Items.Add(createdMainMenu);

                // Each command uses its class's full name both as identifier and as the class to
                // run from this assembly.
                Command setDefaultCncCommand = new Command(typeof(cSetDefaultCNC).FullName, Ac.Mui.Localization.GetString("cSetDefaultCNC"), assemblyfile, typeof(cSetDefaultCNC).FullName);
                Command exportConfigurationCommand = new Command(typeof(cExportDirectoryConfiguration).FullName, Ac.Mui.Localization.GetString("cExportDirectoryConfiguration"), assemblyfile, typeof(cExportDirectoryConfiguration).FullName);
                Command exportToCncCommand = new Command(typeof(cExportToCNC).FullName, Ac.Mui.Localization.GetString("cExportToCNC"), assemblyfile, typeof(cExportToCNC).FullName);
                
                createdMainMenu.Items.Add(setDefaultCncCommand);

                createdMainMenu.Items.Add(new Separator());

                createdMainMenu.Items.Add(exportConfigurationCommand);

                createdMainMenu.Items.Add(new Separator());

                createdMainMenu.Items.Add(exportToCncCommand);

                // Drop-down order is set default, separator, export directory configuration,
                // separator, export, separator, four screw commands, separator, help, about, then
                // the optional update command.
                Command screwsWallCommand = new Command(typeof(cCalulateCNCSrewsWall).FullName, Ac.Mui.Localization.GetString("cCalulateCNCSrewsWall"), assemblyfile, typeof(cCalulateCNCSrewsWall).FullName);
                Command screwsFloorCommand = new Command(typeof(cCalulateCNCSrewsFloor).FullName, Ac.Mui.Localization.GetString("cCalulateCNCSrewsFloor"), assemblyfile, typeof(cCalulateCNCSrewsFloor).FullName);
                Command screwsTrussCommand = new Command(typeof(cCalulateCNCSrewsTruss).FullName, Ac.Mui.Localization.GetString("cCalulateCNCSrewsTruss"), assemblyfile, typeof(cCalulateCNCSrewsTruss).FullName);
                Command screwsRoofCommand = new Command(typeof(cCalulateCNCSrewsRoof).FullName, Ac.Mui.Localization.GetString("cCalulateCNCSrewsRoof"), assemblyfile, typeof(cCalulateCNCSrewsRoof).FullName);

                createdMainMenu.Items.Add(new Separator());

                createdMainMenu.Items.Add(screwsWallCommand);
                createdMainMenu.Items.Add(screwsFloorCommand);
                createdMainMenu.Items.Add(screwsTrussCommand);
                createdMainMenu.Items.Add(screwsRoofCommand);

                createdMainMenu.Items.Add(new Separator());

                createdMainMenu.Items.Add(new Command(typeof(commandEHelp).FullName, Ac.Mui.Localization.GetString("commandEHelp"), assemblyfile, typeof(commandEHelp).FullName, Resources.icon_16x16_help));

                createdMainMenu.Items.Add(new Command(typeof(commandAbout).FullName, Ac.Mui.Localization.GetString("commandAbout"), assemblyfile, typeof(commandAbout).FullName, Resources.icon_16x16_about1));

                if (isUpdatePossible == true)
                {
                    // The caption comes from the version check helper, using the package's
                    // component count and display name.
                    createdMainMenu.Items.Add(new Command(typeof(commandUpdate).FullName, VersionCheck.GetUpdateFunctionName(CurrentPackage.Package.Components.Count, CurrentPackage.Package.DisplayName), assemblyfile, typeof(commandUpdate).FullName, Resources.recommendedupdate32));
                }

                // The ribbon tab names come from the package and component parameters.
                Ac.Revit.Menu.MenuCreator.Create(application, panel, CurrentPackage.Package.Parameters.GetValue("RibbonTabName"), CurrentComponent.Component.Parameters.GetValue("RibbonTabName"));

                // Attaches URL help to the main button and every item, reading CreatedButton only
                // after MenuCreator.Create. Any failure here is swallowed, so the menu stays in
                // place.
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
