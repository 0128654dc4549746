using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RalroRa.CommonControls.UI.ReportViews;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.Utilities;

namespace RalroRa.CncUtils.ScottsdaleCnc
{
    /// <summary>
    /// Writes all the given frames, or all the given trusses, into one file, as the TechTS400 machine reads them.
    /// </summary>
    public class MutiFrameScottsdaleCncExporter
    {
        private readonly CncExporter _cncExporter;
        private readonly CncConfig _config;
        private readonly ExportType _exportType;
        private readonly string _progressMessage;

        public MutiFrameScottsdaleCncExporter(CncExporter cncExporter, CncConfig config, ExportType exportType, string progressMessage)
        {
            _cncExporter = cncExporter;
            _config = config;
            _exportType = exportType;
            _progressMessage = progressMessage;
        }

        /// <summary>
        /// Writes the members of every frame of the hosts into one file named after the export; false when there are none.
        /// </summary>
        public bool ExportWalls(List<WallAndFrames> wallsAndFrames, List<SimpleReportItemViewModel> messages)
        {
            ProgressUtilities.SetStatus(_progressMessage);
            var frames = wallsAndFrames.SelectMany(host => host.Frames.Select(frame => Tuple.Create(host.FrameHost.DirectFrameHost, frame))).ToList();
            var members = frames.Select(f => Tuple.Create(f.Item1, f.Item2.AllFrameMembers.Select(m => m.InstanceElement).ToList())).ToList();
            if (!members.Any(m => m.Item2.Count > 0))
            {
                return false;
            }
            var file = _cncExporter.WriteFile(null, _exportType.ToString(), members, _config);
            _cncExporter.WallsForExport.AddRange(frames.Select(f => f.Item2));
            messages.Add(new SimpleReportItemViewModel("", Path.GetFileName(file), _cncExporter.DirectoryPath));
            return true;
        }

        /// <summary>
        /// Writes the members of all the trusses into one file; false when there are none.
        /// </summary>
        public bool ExportTrusses(List<Truss> trusses)
        {
            ProgressUtilities.SetStatus(_progressMessage);
            var members = trusses.Select(truss => Tuple.Create((Element)truss, CncExporter.GetTrussMembers(truss))).ToList();
            if (!members.Any(m => m.Item2.Count > 0))
            {
                return false;
            }
            _cncExporter.WriteFile(null, _exportType.ToString(), members, _config);
            return true;
        }
    }
}
