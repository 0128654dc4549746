// Plain version of the CNC machine formats, which would outgrow their callers: every machine gets one text format.
// For each frame (or truss) a file in DirectoryPath holds one line per member: its label, profile, length in
// millimetres and the configuration's commands at their positions (measured from each end), the fields joined by the
// configuration's separator. Where the destination settings say inverse for the host's kind, the members' lines (the
// labels) come in reverse order, and the commands are measured from the other end. Pinnacle labels and cuts in
// connections are not analysed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RalroRa.CncUtils.ExportDestination.Model;
using RalroRa.CommonControls.UI.ReportViews;
using RalroRa.ElementExtentions;
using RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses;
using RalroRa.ElementUtils;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;

namespace RalroRa.CncUtils
{
    public class CncExporter
    {
        private const double MillimetresPerFoot = 304.8;

        private readonly DocumentContainer _documentContainer;
        private readonly Func<Element, string> _identifyingText;
        private readonly Func<Element, string> _exportFileName;
        private readonly Predicate<Element> _inverseLabels;
        private readonly Predicate<Element> _inverseCommands;
        private readonly Lazy<Func<Element, DocumentContainer, string, string>> _customFileNameGenerator;
        private readonly ProfileNameSettings _profileNameSettings;
        private readonly Lazy<string> _directoryPath;

        public CncExporter(UIApplication uiApp, Func<Element, string> identifyingText, Func<Element, string> exportFileName, string directoryPath,
            Predicate<Element> inverseLabels, Predicate<Element> inverseCommands, double pinacleLabelDistance, bool pinacleRecalculateOrigin,
            Lazy<Func<Element, DocumentContainer, string, string>> customFileNameGenerator,
            Lazy<Func<Element, DocumentContainer, string, string>> customFolderNameGenerator,
            bool analyzeCutsInConnections, ProfileNameSettings profileNameSettings)
        {
            _documentContainer = new DocumentContainer(uiApp);
            _identifyingText = identifyingText;
            _exportFileName = exportFileName;
            _inverseLabels = inverseLabels;
            _inverseCommands = inverseCommands;
            _customFileNameGenerator = customFileNameGenerator;
            _profileNameSettings = profileNameSettings;
            var root = directoryPath ?? new CncExportDestinationConfiguration().GetPath();
            _directoryPath = new Lazy<string>(() => customFolderNameGenerator == null
                ? root
                : Path.Combine(root, customFolderNameGenerator.Value(null, _documentContainer, "")));
        }

        /// <summary>
        /// The folder the files are written to: the export folder, or the folder named by the folder-name generator in it.
        /// </summary>
        public string DirectoryPath => _directoryPath.Value;

        /// <summary>
        /// The frames exported so far.
        /// </summary>
        public List<TotalFrame> WallsForExport { get; } = new List<TotalFrame>();

        /// <summary>
        /// Writes the frame's file; false when the frame has no members.
        /// </summary>
        public bool ExportWall(Element host, TotalFrame frame, CncConfig config, CncType cncType, List<SimpleReportItemViewModel> messages, ExportType exportType)
        {
            var members = frame.AllFrameMembers.Select(m => m.InstanceElement).ToList();
            if (members.Count == 0)
            {
                return false;
            }
            var file = WriteFile(host, $"{_exportFileName(host)}_{frame.Id}", new[] { Tuple.Create(host, members) }, config);
            WallsForExport.Add(frame);
            messages.Add(new SimpleReportItemViewModel(host.Id.ToString(), Path.GetFileName(file), DirectoryPath));
            return true;
        }

        /// <summary>
        /// Writes the truss's file; false when the truss has no members.
        /// </summary>
        public bool ExportTruss(Truss truss, CncConfig config, CncType cncType)
        {
            var members = GetTrussMembers(truss);
            if (members.Count == 0)
            {
                return false;
            }
            WriteFile(truss, _exportFileName(truss), new[] { Tuple.Create((Element)truss, members) }, config);
            return true;
        }

        internal static List<FamilyInstance> GetTrussMembers(Truss truss)
        {
            return truss.Members.Select(id => truss.Document.GetElement(id)).OfType<FamilyInstance>().ToList();
        }

        /// <summary>
        /// Writes the members of each host into one file, named by the custom file-name generator or else by the default
        /// name; answers the file's path.
        /// </summary>
        internal string WriteFile(Element nameElement, string defaultName, IEnumerable<Tuple<Element, List<FamilyInstance>>> hostsAndMembers, CncConfig config)
        {
            var name = _customFileNameGenerator == null ? defaultName : _customFileNameGenerator.Value(nameElement, _documentContainer, defaultName);
            var lines = new List<string>();
            foreach (var hostAndMembers in hostsAndMembers)
            {
                var hostLines = hostAndMembers.Item2.Select(member => GetMemberLine(member, config, _inverseCommands(hostAndMembers.Item1))).ToList();
                if (_inverseLabels(hostAndMembers.Item1))
                {
                    hostLines.Reverse();
                }
                lines.AddRange(hostLines);
            }
            Directory.CreateDirectory(DirectoryPath);
            var path = Path.Combine(DirectoryPath, string.Concat(name.Split(Path.GetInvalidFileNameChars())) + ".csv");
            File.WriteAllLines(path, lines);
            return path;
        }

        private string GetMemberLine(FamilyInstance member, CncConfig config, bool inverseCommands)
        {
            var length = ((member.Location as LocationCurve)?.Curve.Length ?? 0) * MillimetresPerFoot;
            var fields = new List<string> { _identifyingText(member), GetProfile(member, config), Format(length) };
            var positions = config.CncCommands
                .SelectMany(command => new[] { command.DimensionFromStartEnd, length - command.DimensionFromStartEnd }.Distinct()
                    .Where(position => position >= 0 && position <= length)
                    .Select(position => Tuple.Create(command.CommandCode, inverseCommands ? length - position : position)))
                .OrderBy(command => command.Item2);
            foreach (var command in positions)
            {
                fields.Add(command.Item1);
                fields.Add(Format(command.Item2));
            }
            return string.Join(config.DefaultSeparator, fields);
        }

        private string GetProfile(FamilyInstance member, CncConfig config)
        {
            var profile = string.IsNullOrEmpty(_profileNameSettings?.ProfileParameterName)
                ? member.Symbol?.Name
                : ParameterUtilsAc.GetParameterValueString(member, _profileNameSettings.ProfileParameterName);
            return string.IsNullOrEmpty(profile) ? config.DefaultProfile : profile;
        }

        private static string Format(double millimetres) => millimetres.ToString("0.#", CultureInfo.InvariantCulture);
    }
}
