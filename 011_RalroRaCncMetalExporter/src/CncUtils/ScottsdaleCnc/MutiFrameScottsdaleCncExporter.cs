using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using RalroRa.CommonControls.UI.ReportViews;
using RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;

namespace RalroRa.CncUtils.ScottsdaleCnc
{
    public class MutiFrameScottsdaleCncExporter
    {
        public MutiFrameScottsdaleCncExporter(CncExporter cncExporter, CncConfig config, ExportType exportType, string progressMessage)
        {
        }

        public bool ExportWalls(List<WallAndFrames> wallsAndFrames, List<SimpleReportItemViewModel> messages)
        {
            throw new NotImplementedException("Filled by the issue '011 CNC Metal Exporter, part 3'.");
        }

        public bool ExportTrusses(List<Truss> trusses)
        {
            throw new NotImplementedException("Filled by the issue '011 CNC Metal Exporter, part 3'.");
        }
    }
}
