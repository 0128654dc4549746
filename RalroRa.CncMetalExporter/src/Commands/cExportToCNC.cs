using Ac.Mui;
using RalroRa.CncMetalExporter.Classes;
using RalroRa.CommonControls.UI.ReportViews;
using RalroRa.CncUtils;
using RalroRa.CncUtils.ScottsdaleCnc;
using RalroRa.ElementExtentions;
using RalroRa.ElementExtentions.StorageClasses.CNC;
using RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses;
using RalroRa.ElementUtils;
using RalroRa.Revit.Extentions.Utilities;
using RalroRa.Revit.FramingExtensions4D;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection.Filters;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection.FrameHost;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.CncMetalExporter.TrussUtils;
using RalroRa.ElementUtils.SelectionFilter;
using RalroRa.Utilities;
using RalroRa.Utilities.Extensions;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using RalroRa.CncUtils.Model;
using RalroRa.CncUtils.ExportDestination.Model;
using RalroRa.CncUtils.BuisnessLogic.Providers;
using System.IO.Compression;

namespace RalroRa.CncMetalExporter.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cExportToCNC : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Core c = new Core(commandData.Application, ExportFramesToCNC, Localization.GetString("cExportToCNC"));
            return c.Start();
        }

        internal static Result ExportFramesToCNC(UIApplication uiApp)
        {
            CncConfigRepositoryDummy cncConfigRepository = new CncConfigRepositoryDummy("");
            bool isDefaultConfig = cncConfigRepository.GetDefaultConfig() != null;
            if (!isDefaultConfig)
            {
                MessageBoxUtilities.ShowMessage1(Localization.GetString("messageNoCncDriver"), MessageBoxIcon.Exclamation);
                return Result.Failed;
            }
            List<Truss> trusses;
            if (SelectionUtils.IsSelectionEmpy(uiApp))
            {
                GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Truss;

                ISelectionFilter frameHostFilter = new FrameHostStudSelectionFilter();
                ISelectionFilter frameHostWithControlFilter = new OpeningSelectionFilter();
                ISelectionFilter framedPartFilter = new FramedPartSelectionFilter();
                ISelectionFilter framedElementFilter = new FramedHostObjectSelectionFilter();
                ISelectionFilter trussFilter = new RalroRa.ElementUtils.SelectionFilter.ElementCategoryFilter(BuiltInCategory.OST_StructuralTruss);
                LogicalOrSelectionFilter frameHostsFilter = new LogicalOrSelectionFilter(new ISelectionFilter[]
                { frameHostFilter, frameHostWithControlFilter, framedElementFilter, framedPartFilter, trussFilter });
                string msg = Localization.GetString("messageSelectFrameElement");

                bool pickResult = SelectionUtils.PickOneToSelection(uiApp.ActiveUIDocument, frameHostsFilter, msg);
                if (!pickResult)
                {
                    return Result.Failed;
                }
            }

            Dictionary<FrameHostType, List<WallAndFrames>> hostTypeFrames = new Dictionary<FrameHostType, List<WallAndFrames>>
                   {
                       {FrameHostType.Floor, FramedHostObjectSelectionManager.GetFramesFromSelectionByHostType(uiApp, FrameHostType.Floor) },
                       {FrameHostType.Wall, FramedHostObjectSelectionManager.GetFramesFromSelectionByHostType(uiApp, FrameHostType.Wall) },
                       {FrameHostType.Roof, FramedHostObjectSelectionManager.GetFramesFromSelectionByHostType(uiApp, FrameHostType.Roof) }
                   };
            trusses = TrussSelectionUtils.GetAllTrussFromSelection(uiApp.ActiveUIDocument);

            CncExporter cncExporter = GetFrameCncExporter(IsMultipleFrameTypesSelected(hostTypeFrames, trusses), uiApp);

            List<SimpleReportItemViewModel> exportMessages = new List<SimpleReportItemViewModel>();

            bool isAnyCncExported = false;
            foreach (KeyValuePair<FrameHostType, List<WallAndFrames>> hostTypeFrame in hostTypeFrames.Where(h => h.Value.Any()))
            {
                isAnyCncExported |= ExportWallFloorRoofCnc(hostTypeFrame, exportMessages, cncConfigRepository, cncExporter);
            }

            isAnyCncExported |= ExportTruss(cncConfigRepository, cncExporter, trusses, exportMessages);

            SelectionUtils.ClearSelection(uiApp.ActiveUIDocument);
            Core.ShowExportReportView(exportMessages);
#if !DESKTOP
            if (isAnyCncExported)
            {
                WriteExportElementsToFile(cncExporter);
                ZipDir(cncExporter.DirectoryPath);
            }
#endif
            return !isAnyCncExported ? Result.Failed : Result.Succeeded;
        }

        private static bool ExportWallFloorRoofCnc(KeyValuePair<FrameHostType, List<WallAndFrames>> hostTypeFrame, List<SimpleReportItemViewModel> exportMessages,
                        CncConfigRepositoryDummy cncConfigRepository, CncExporter cncExporter)
        {
            bool res = false;
            try
            {
                Core.ExportWallFloorRoofCncParams prop = new Core.ExportWallFloorRoofCncParams(hostTypeFrame.Key);
                GLOBAL_STATE.FRAME_HOST_TYPE = hostTypeFrame.Key;
                List<WallAndFrames> selectedWallAndFrames = hostTypeFrame.Value;
                selectedWallAndFrames = SortUtilities.SortByFrameHostMark(selectedWallAndFrames);
                List<CncTypedWallAndFrames> wallAndFrames = new List<CncTypedWallAndFrames>(selectedWallAndFrames.Count);
                for (int i = 0; i < wallAndFrames.Capacity; i++)
                {
                    wallAndFrames.Add(new CncTypedWallAndFrames(selectedWallAndFrames[i], cncConfigRepository));
                }
                selectedWallAndFrames.Clear();

                if (wallAndFrames.Count > 0)
                {
                    ProgressUtilities.ShowProgress(Localization.GetString(prop.cExportMessage()), forceShow: true, sendClosingMsg: false);
                    List<CncTypedWallAndFrames> cncScotSimWalls = wallAndFrames.Where(x => x.CncConfig.CNC_Type == CncType.TechTS400).ToList();
                    if (cncScotSimWalls.Count > 0)
                    {
                        wallAndFrames.RemoveAll(x => cncScotSimWalls.Contains(x));
                        MutiFrameScottsdaleCncExporter scotSimExportr = new MutiFrameScottsdaleCncExporter(cncExporter,
                                                                            cncConfigRepository.GetDefaultConfig().Item, prop.GetExportType(), Localization.GetString(prop.CncExporterBodyMessage()));
                        res |= scotSimExportr.ExportWalls(cncScotSimWalls.ConvertAll(x => x.WallAndFrames), exportMessages);
                    }

                    int index = 0;
                    foreach (CncTypedWallAndFrames wallFrames in wallAndFrames)
                    {
                        ProgressUtilities.SetStatus(string.Format(Localization.GetString(prop.CncExporterBodyMessage()),
                                                                  ++index, wallAndFrames.Count, wallFrames.WallAndFrames.FrameHost.DirectFrameHost.Id.IntOrLong()));

                        CncType cncType = wallFrames.CncConfig.CNC_Type == CncType.ScotsDALE ? CncType.ScotsSimpson : wallFrames.CncConfig.CNC_Type;

                        var framesForExport = Core.FiltterFramesForExport(wallFrames.WallAndFrames, cncType);
                        foreach (var totalFrame in framesForExport)
                        {
                            res |= cncExporter.ExportWall(wallFrames.WallAndFrames.FrameHost.DirectFrameHost, totalFrame,
                                wallFrames.CncConfig, cncType, exportMessages, prop.GetExportType());
                        }
                    }
                }
            }

            catch (Exception e)
            {
                exportMessages.Add(new SimpleReportItemViewModel("", e.Message, ""));
            }
            finally
            {
                ProgressUtilities.Hide();
            }

            return res;
        }

        private static bool ExportTruss(CncConfigRepositoryDummy cncConfigRepository, CncExporter cncExporter, List<Truss> trusses, List<SimpleReportItemViewModel> exportMessages)
        {
            bool res = false;
            try
            {
                if (trusses.Count > 0)
                {
                    ProgressUtilities.ShowProgress(Localization.GetString("cExportTruss"), forceShow: true, sendClosingMsg: false);
                    CncConfig cncConfig = cncConfigRepository.GetDefaultConfig().Item;
                    CncType cncType = cncConfig.CNC_Type == CncType.ScotsDALE ? CncType.ScotsSimpson : cncConfig.CNC_Type;

                    if (cncConfig.CNC_Type == CncType.TechTS400)
                    {
                        trusses = trusses.OrderBy(x => ParameterUtilsAc.GetParameterValueString(x, "FM SortMark")).ToList();
                        MutiFrameScottsdaleCncExporter scotSimExportr = new MutiFrameScottsdaleCncExporter(cncExporter,
                                                                            cncConfig, ExportType.MultipleFromSelection,
                                                                            Localization.GetString("messageExportingCNCMultipleTrusess"));
                        res = res || scotSimExportr.ExportTrusses(trusses);
                    }
                    else
                    {
                        int index = 0;
                        foreach (Truss truss in trusses)
                        {
                            ProgressUtilities.SetStatus(string.Format(Localization.GetString("messageexportingTrusses"),
                                                                  ++index, trusses.Count));
                            res |= cncExporter.ExportTruss(truss, cncConfig, cncType);
                        }
                    }

                    if (res)
                    {
                        exportMessages.Add(new SimpleReportItemViewModel("", Localization.GetString("messageExportedTrussesDirectory"), cncExporter.DirectoryPath));
                    }
                }
            }
            catch (Exception e)
            {
                exportMessages.Add(new SimpleReportItemViewModel("", e.Message, ""));
            }
            finally
            {
                ProgressUtilities.Hide();
            }
            return res;
        }

        private static CncExporter GetFrameCncExporter(bool isMultipleFrameTypesSelected, UIApplication uiApp)
        {
            SimpleCncExportConfiguration exportConfiguration = SimpleCncExportConfiguration.Open(uiApp.ActiveUIDocument.Document);
            ElementTextFormater elementTextFormater = new ElementTextFormater(exportConfiguration);

            CncExportDestinationConfiguration config = CncExportDestinationConfiguration.Get();
            string path = config?.GetPath();

            Predicate<Element> defaultLabelRotation = (x) => false;
            if (config?.CommonConfiguration != null) {  defaultLabelRotation = config.CommonConfiguration.IsInverseLabelsForHost; }

            Predicate<Element> defaultCommandRotation = (x) => false;
            if (config?.CommonConfiguration != null) { defaultCommandRotation = config.CommonConfiguration.IsInverseCommandsForHost; }

            double pinacleLabelDistance = 0;
            bool pinacleRecalculateOrigin = false;
            if (config?.CommonConfiguration != null)
            {
                pinacleLabelDistance = config.CommonConfiguration.PinacleLabelDistance;
                pinacleRecalculateOrigin = config.CommonConfiguration.PinnacleRecalculateOrigin;
            }

            Lazy <Func <Element, DocumentContainer, string, string>> customFileNameGenerator = null;

            if (config?.FileNameSettings?.ExportFileNameType == CncExportFileNameType.ConfigurationSettings)
            {
                customFileNameGenerator = new Lazy<Func<Element, DocumentContainer, string, string>>(() =>
                {
                    FileNamingPartsFiller namingPartsFiller = new FileNamingPartsFiller(new DocumentContainer(uiApp));
                    config.FileNameSettings.FileNamingByParams = namingPartsFiller.FillFileNamingParts(config.FileNameSettings.FileNamingByParams);
                    return config.FileNameSettings.FileNamingByParams.GenerateName;
                });
            }
            
            Lazy<Func<Element, DocumentContainer, string, string>> customFolderNameGenerator = null;
            if (config?.FolderNameSettings?.ExportFileNameType == CncExportFileNameType.ConfigurationSettings)
            {
                customFolderNameGenerator = new Lazy<Func<Element, DocumentContainer, string, string>>(() =>
                {
                    config.FolderNameSettings.FileNamingByParams = new FileNamingPartsFiller(new DocumentContainer(uiApp)).FillFileNamingParts(config.FolderNameSettings.FileNamingByParams);
                    return config.FolderNameSettings.FileNamingByParams.GenerateName;
                });
            }

            else if (config?.FolderNameSettings?.ExportFileNameType == CncExportFileNameType.Default && isMultipleFrameTypesSelected)
            {
                customFolderNameGenerator = new Lazy<Func<Element, DocumentContainer, string, string>>(() => {
                    return (_, documentContainer, defaultName) => $"{documentContainer.CurrentProjectFileNameWithoutExtension}_Frames_{StringUtils.GetTimeStampWithMinutes()}";
                });
            }

            return new CncExporter(uiApp,
               elementTextFormater.GetIdenifyingText,
               elementTextFormater.GetExportFileName,
               path, defaultLabelRotation, defaultCommandRotation, pinacleLabelDistance,
               pinacleRecalculateOrigin, customFileNameGenerator, customFolderNameGenerator
               , config?.CommonConfiguration?.AnalyzeCutsInConnections ?? false
               , config?.ProfileNameSettings
               );
        }

        private static bool IsMultipleFrameTypesSelected(Dictionary<FrameHostType, List<WallAndFrames>> hostTypeFrames, List<Truss> trusses)
        {
            int countOfTypes = 0;
            foreach (KeyValuePair<FrameHostType, List<WallAndFrames>> hostTypeFrame in hostTypeFrames)
            {
                if (hostTypeFrame.Value.Count > 0) { countOfTypes++; }
            }
            if (trusses.Count > 0) { countOfTypes++; }
            return countOfTypes > 1;
        }

        private static void WriteExportElementsToFile(CncExporter cncExporter)
        {
            if (cncExporter == null)
            {
                return;
            }

            var walls = cncExporter.WallsForExport;

            if (walls is not {Count: > 0})
            {
                return;
            }

            var elementUniqueIds = walls
                .Where(frame => frame != null)
                .SelectMany(frame => frame.AllFrameMembers)
                .Where(frameMember => frameMember != null)
                .Select(frameMember => frameMember.InstanceElement)
                .Where(familyInstance => familyInstance != null)
                .Select(familyInstance => familyInstance.UniqueId)
                .Distinct()
                .ToList();

            if (!elementUniqueIds.Any())
            {
                return;
            }
            
            var exportedElementsFile = Path.Combine(Directory.GetCurrentDirectory(), "exportedElements.txt");
            
            try
            {
                Console.WriteLine($"Writing exported {elementUniqueIds.Count} elements to file: {exportedElementsFile}");
                File.WriteAllLines(exportedElementsFile, elementUniqueIds);
            }
            catch (Exception e)
            {
                Console.WriteLine($"Error while writing exported elements to file " +
                                        $"{exportedElementsFile}: " + e.Message);
                throw;
            }
        }

        private static void ZipDir(string dirPath)
        {
            try
            {
                if (string.IsNullOrEmpty(dirPath)) return;
                
                Console.WriteLine("Zipping export results folder: " + dirPath);
                string zipPath = Directory.GetCurrentDirectory() + "\\result.zip";
                ZipFile.CreateFromDirectory(dirPath, zipPath, CompressionLevel.NoCompression, false);
                Console.WriteLine("Path to export result zip: " + zipPath);
            }
            catch (Exception e)
            {
                Console.WriteLine($"Error while creating zip for directory " + dirPath + e.Message);
                throw;
            }
        }
    }
}
