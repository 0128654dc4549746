using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RalroRa.CncUtils.ExportDestination.Model;
using RalroRa.CommonControls.UI.ReportViews;
using RalroRa.ElementExtentions;
using RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;

namespace RalroRa.CncUtils
{
    public class CncExporter
    {
        public CncExporter(UIApplication uiApp, Func<Element, string> identifyingText, Func<Element, string> exportFileName, string directoryPath,
            Predicate<Element> inverseLabels, Predicate<Element> inverseCommands, double pinacleLabelDistance, bool pinacleRecalculateOrigin,
            Lazy<Func<Element, DocumentContainer, string, string>> customFileNameGenerator,
            Lazy<Func<Element, DocumentContainer, string, string>> customFolderNameGenerator,
            bool analyzeCutsInConnections, ProfileNameSettings profileNameSettings)
        {
            DirectoryPath = directoryPath;
        }

        public string DirectoryPath { get; }

        public List<TotalFrame> WallsForExport { get; } = new List<TotalFrame>();

        public bool ExportWall(Element host, TotalFrame frame, CncConfig config, CncType cncType, List<SimpleReportItemViewModel> messages, ExportType exportType)
        {
            throw new NotImplementedException("Filled by the issue '011 CNC Metal Exporter, part 3'.");
        }

        public bool ExportTruss(Truss truss, CncConfig config, CncType cncType)
        {
            throw new NotImplementedException("Filled by the issue '011 CNC Metal Exporter, part 3'.");
        }
    }
}
