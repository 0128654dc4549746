/*
 * Runs the CNC export inside a Design Automation session, with no user interface. OnStartup only
 * subscribes to the ready event. When the event fires, InitializeUiApp checks the session data,
 * reads SelectionInput.json and copies the bundled CNC configuration files into the working
 * directory. It then rewrites three of those XML files from the input, and the export command runs
 * on a UIApplication built from the session. The XML edits must come after the copy, because each
 * Overwrite method loads and saves files under the current directory.
 */
using System.IO;
using System.Reflection;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using DesignAutomationFramework;
using System;
using RalroRa.CncMetalExporter.Headless;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using RalroRa.CncMetalExporter.Commands;

namespace RalroRa.CncMetalExporter.Applications
{
    // This IExternalDBApplication is used only for Headless Run.
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class HeadlessStartUp : IExternalDBApplication
    {
        /// <summary>
        /// Only registers the handler. All work happens later, when the session reports it is
        /// ready.
        /// </summary>
        public ExternalDBApplicationResult OnStartup(ControlledApplication application)
        {
            // DesignAutomationReadyEvent - This will be invoked when a design automation 
            //                              session is ready to receive calls.
            DesignAutomationBridge.DesignAutomationReadyEvent += HandleDesignAutomationReadyEvent;
            
            return ExternalDBApplicationResult.Succeeded;
        }

        public ExternalDBApplicationResult OnShutdown(ControlledApplication application)
        {
            return ExternalDBApplicationResult.Succeeded;
        }

        private void HandleDesignAutomationReadyEvent(object sender, DesignAutomationReadyEventArgs e)
        {
            Console.WriteLine("Design Automation Ready Event Received");

            // Everything prepared for the export happens inside this call: copied configurations,
            // repository folder, unit system and selection. It must finish before the export
            // starts, and its exceptions are not caught here.
            UIApplication uiApp = InitializeUiApp(e.DesignAutomationData);

            Console.WriteLine("Starting export procedure.");
            Autodesk.Revit.UI.Result result = cExportToCNC.ExportFramesToCNC(uiApp);
            Console.WriteLine("Export procedure has finished.");


            // The work item's outcome mirrors the command result, so any result other than
            // Succeeded marks it as failed.
            e.Succeeded = result == Autodesk.Revit.UI.Result.Succeeded;
        }

        /// <summary>
        /// Stops with an exception on a missing application, file path or document before any file
        /// is touched. It then stages and edits the configuration files, publishes shared settings
        /// and selects the requested elements.
        /// </summary>
        private UIApplication InitializeUiApp(DesignAutomationData designAutomationData)
        {
            if (designAutomationData == null)
            {
                throw new ArgumentNullException(nameof(designAutomationData));
            }

            Autodesk.Revit.ApplicationServices.Application rvtApp = designAutomationData.RevitApp;

            if (rvtApp == null)
            {
                throw new InvalidDataException(nameof(rvtApp));
            }

            string modelPath = designAutomationData.FilePath;

            if (string.IsNullOrWhiteSpace(modelPath))
            {
                throw new InvalidDataException(nameof(modelPath));
            }

            Document doc = designAutomationData.RevitDoc;

            if (doc == null)
            {
                throw new InvalidOperationException("Could not open document.");
            }

            // The relative name resolves against the process working directory, the same directory
            // that receives the copied resources.
            ExportInput exportinput = ExportInput.Parse("SelectionInput.json");

            // 1. Copy resourcefiles to design automation folder.
            string assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Paths are joined with backslashes. The source is Resources\CNC Configurations beside
            // the add-in assembly, and the target is the same relative path under the working
            // directory.
            string resourceDir = assemblyDirectory + @"\" + "Resources";
            string resourceConfigurationDir = resourceDir + @"\" + "CNC Configurations";

            string currentDirectory = Directory.GetCurrentDirectory();
            string targetResourceDir = currentDirectory + @"\" + "Resources";
            string targetResourceConfigurationDir = targetResourceDir + @"\" + "CNC Configurations";

            CopyDirContents(resourceConfigurationDir, targetResourceConfigurationDir);

            // 2. Edit resource file
            // 2.1. xml configration file
            OverwriteConfigurationNameInXmlConfig(exportinput.ConfigurationName);

            // 2.2. ExportDirectoryConfiguration.xml
            OverwriteConfigurationSettingsInXmlConfig(exportinput);
            
            // 2.3 Configuration file
            OverwriteExporterXmlConfig(exportinput.ConfigurationName, exportinput.DefaultSeparator, exportinput.DefaultProfile, exportinput.CncCommands);

            // Points the configuration repository at the edited copies, so later loads see the
            // input's values rather than the bundled files.
            Revit.FramingExtensions4D.Forms.CncExporter.DataClasses.CncConfigRepositoryDummy.CncConfigsFolderPath = Path.Combine(currentDirectory, "Resources", "CNC Configurations");
            // Kept in a static field so code without the document can use its display units.
            TrussUtils.GuiUnits.UnitSystem = doc.DisplayUnitSystem;
            // The element ids from the input become the document selection. This is the only place
            // in this file where those ids are passed on.
            new UIDocument(doc).Selection.SetElementIds(exportinput.ElementIds);
            return new UIApplication(rvtApp);
        }

        /// <summary>
        /// Copies only the top-level files of sourcePath, not its subfolders, and throws when the
        /// source is missing. CopyTo is called without overwrite, so an existing file of the same
        /// name in the target raises an IOException.
        /// </summary>
        private void CopyDirContents(string sourcePath, string targetPath)
        {
            DirectoryInfo sourceDirectory = new DirectoryInfo(sourcePath);
            if (!sourceDirectory.Exists)
            {
                throw new DirectoryNotFoundException("Source directory not found: " + sourceDirectory.FullName);
            }

            Directory.CreateDirectory(targetPath);

            foreach (FileInfo file in sourceDirectory.GetFiles())
            {
                string targetFilePath = Path.Combine(targetPath, file.Name);
                file.CopyTo(targetFilePath);
            }
        }

        private static void OverwriteConfigurationNameInXmlConfig(string configurationName)
        {
            string xmlConfigPath = Directory.GetCurrentDirectory() + @"\" + @"Resources" + @"\" + @"CNC Configurations" + @"\" + "_Default_Configuration.xml";

            XDocument xmlConfiguration = XDocument.Load(xmlConfigPath);

            // Single throws unless the file holds exactly one ConfigurationName element at any
            // depth.
            XElement ConfigurationNameElement = xmlConfiguration.Descendants("ConfigurationName").Single();
            ConfigurationNameElement.Value = configurationName;

            xmlConfiguration.Save(xmlConfigPath);
        }

        /// <summary>
        /// Writes the wall, floor and roof inversion flags plus the connection-cut and pinnacle
        /// settings into ExportDirectoryConfiguration.xml. Each element is found with Single, so
        /// each must appear exactly once in the file, or the run stops before saving.
        /// </summary>
        private static void OverwriteConfigurationSettingsInXmlConfig(ExportInput inputSettings)
        {
            string xmlConfigPath = Directory.GetCurrentDirectory() + @"\" + @"Resources" + @"\" + @"CNC Configurations" + @"\" + "ExportDirectoryConfiguration.xml";

            XDocument xmlConfiguration = XDocument.Load(xmlConfigPath);

            // Wall-related Settings
            XElement InverseWallLabelsElement = xmlConfiguration.Descendants("IsInverseLabels").Single();
            // XmlConvert writes booleans in XML form, lowercase "true" or "false", whatever the
            // thread culture is.
            InverseWallLabelsElement.Value = XmlConvert.ToString(inputSettings.InverseWallLabels);

            XElement InverseWallCommandsElement = xmlConfiguration.Descendants("IsInverseCommands").Single();
            InverseWallCommandsElement.Value = XmlConvert.ToString(inputSettings.InverseWallCommands);


            // Floor-related Settings
            XElement InverseFloorLabelsElement = xmlConfiguration.Descendants("IsInverseLabelsFloor").Single();
            InverseFloorLabelsElement.Value = XmlConvert.ToString(inputSettings.InverseFloorLabels);

            XElement InverseFloorCommandsElement = xmlConfiguration.Descendants("IsInverseCommandsFloor").Single();
            InverseFloorCommandsElement.Value = XmlConvert.ToString(inputSettings.InverseFloorCommands);


            // Roof-related Settings
            XElement InverseRoofLabelsElement = xmlConfiguration.Descendants("IsInverseLabelsRoof").Single();
            InverseRoofLabelsElement.Value = XmlConvert.ToString(inputSettings.InverseRoofLabels);

            XElement InverseRoofCommandsElement = xmlConfiguration.Descendants("IsInverseCommandsRoof").Single();
            InverseRoofCommandsElement.Value = XmlConvert.ToString(inputSettings.InverseRoofCommands);


            XElement AnalyzeCutsInConnectionsElement = xmlConfiguration.Descendants("AnalyzeCutsInConnections").Single();
            AnalyzeCutsInConnectionsElement.Value = XmlConvert.ToString(inputSettings.AnalyzeCutsForInverseConnections);

            // The file's element is matched by the spelling "PinacleLabelDistance", while the
            // element below uses "Pinnacle".
            XElement PinnacleLabelDistanceElement = xmlConfiguration.Descendants("PinacleLabelDistance").Single();
            PinnacleLabelDistanceElement.Value = XmlConvert.ToString(inputSettings.PinnacleLabelDistance);

            XElement PinnacleRecalculateOriginElement = xmlConfiguration.Descendants("PinnacleRecalculateOrigin").Single();
            PinnacleRecalculateOriginElement.Value = XmlConvert.ToString(inputSettings.PinnacleRecalculateOrigin);


            xmlConfiguration.Save(xmlConfigPath);
        }

        /// <summary>
        /// The file named after the chosen configuration must already be among the copied files, or
        /// Load throws.
        /// </summary>
        private static void OverwriteExporterXmlConfig(string configurationName, string defaultSeparator, string defaultProfile, List<CncCommand> cncCommands)
        {
            string configurationDir = Path.GetFullPath(Directory.GetCurrentDirectory() + @"\" + @"Resources" + @"\" + @"CNC Configurations");
            string xmlConfigPath = Path.GetFullPath(Path.Combine(configurationDir, configurationName + ".xml"));

            // Keeps the file directly inside the configuration folder. For example, a name such as
            // "..\Other" resolves into Resources, whose path differs from configurationDir, so the
            // method throws instead of loading it. The comparison ignores case.
            if (!string.Equals(Path.GetDirectoryName(xmlConfigPath), configurationDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException(nameof(configurationName));
            }

            XDocument xmlConfiguration = XDocument.Load(xmlConfigPath);

            // Each input command becomes one CncCommandInfo element with five children in fixed
            // order, and an empty list yields none.
            List<XElement> cncCommandInfo = cncCommands.Select(c => new XElement("CncCommandInfo",
                                                                                 new XElement("Command", c.Command),
                                                                                 new XElement("CommandCode", c.CommandCode),
                                                                                 new XElement("DimensionFromStartEnd", c.DimensionFromStartEnd),
                                                                                 new XElement("CommandLength", c.CommandLength),
                                                                                 new XElement("CommandTolerance", c.CommandTolerance))).ToList();

            // ReplaceNodes removes every existing child node of CncCommands before adding the new
            // ones. If the root or CncCommands is missing, the null-conditional chain skips this
            // silently and the old commands remain.
            xmlConfiguration.Root
                            ?.Element("CncCommands")
                            ?.ReplaceNodes(cncCommandInfo);

            // Default Separator and Profile
            UpdateOrAddConfigurationElement(xmlConfiguration, "DefaultSeparator", defaultSeparator);
            UpdateOrAddConfigurationElement(xmlConfiguration, "DefaultProfile", defaultProfile);

            xmlConfiguration.Save(xmlConfigPath);
        }

        /// <summary>
        /// A null, empty or whitespace value changes nothing, so the file keeps its setting.
        /// Otherwise an existing direct child of the root is replaced whole, dropping its
        /// attributes and children, and a missing one is appended at the end of the root.
        /// </summary>
        private static void UpdateOrAddConfigurationElement(XDocument configurationDoc, string elementName, string newValue)
        {
            if (!string.IsNullOrWhiteSpace(newValue))
            {
                XElement existingElement = configurationDoc.Root?.Element(elementName);
                XElement newElement = new XElement(elementName, newValue);

                if (existingElement == null)
                {
                    // If the element doesn't exist, add it to the root
                    configurationDoc.Root?.Add(newElement);
                }
                else
                {
                    // If the element exists, replace it with the new element
                    existingElement.ReplaceWith(newElement);
                }
            }
        }
    }
}
