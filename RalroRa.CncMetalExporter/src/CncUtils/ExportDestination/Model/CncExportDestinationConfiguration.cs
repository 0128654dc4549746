using System.ComponentModel;
using System.IO;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.CncUtils.ExportDestination.Model
{
    /// <summary>
    /// Where and how the CNC files are written, kept as ExportDirectoryConfiguration.xml beside the CNC configurations.
    /// </summary>
    public class CncExportDestinationConfiguration
    {
        public const string FileName = "ExportDirectoryConfiguration.xml";

        [Description("The folder the CNC files are written to; empty for CNC Export beside the CNC configurations.")]
        public string ExportPath { get; set; } = "";

        public CommonConfiguration CommonConfiguration { get; set; } = new CommonConfiguration();

        public FileNameSettings FileNameSettings { get; set; } = new FileNameSettings();

        public FileNameSettings FolderNameSettings { get; set; } = new FileNameSettings();

        public ProfileNameSettings ProfileNameSettings { get; set; } = new ProfileNameSettings();

        public static string FilePath => Path.Combine(CncConfigRepositoryDummy.CncConfigsFolderPath, FileName);

        /// <summary>
        /// The stored settings; null when none are stored.
        /// </summary>
        public static CncExportDestinationConfiguration Get()
        {
            return File.Exists(FilePath)
                ? (CncExportDestinationConfiguration)Serializer.DeserializeXml(File.ReadAllText(FilePath), typeof(CncExportDestinationConfiguration), false)
                : null;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, Serializer.SerializeXml(this));
        }

        /// <summary>
        /// The export folder: the one set, else CNC Export beside the CNC configurations folder.
        /// </summary>
        public string GetPath()
        {
            return string.IsNullOrWhiteSpace(ExportPath)
                ? Path.Combine(Path.GetDirectoryName(CncConfigRepositoryDummy.CncConfigsFolderPath), "CNC Export")
                : ExportPath;
        }
    }

    /// <summary>
    /// Settings of every export: label and command order per kind of host, pinnacle labels, cuts in connections.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CommonConfiguration
    {
        public bool IsInverseLabels { get; set; }
        public bool IsInverseCommands { get; set; }
        public bool IsInverseLabelsFloor { get; set; }
        public bool IsInverseCommandsFloor { get; set; }
        public bool IsInverseLabelsRoof { get; set; }
        public bool IsInverseCommandsRoof { get; set; }
        public double PinacleLabelDistance { get; set; }
        public bool PinnacleRecalculateOrigin { get; set; }
        public bool AnalyzeCutsInConnections { get; set; }

        /// <summary>
        /// Whether labels are written in reverse for the host: a wall, floor or roof (or a part of one).
        /// </summary>
        public bool IsInverseLabelsForHost(Element host) => ByHost(host, IsInverseLabels, IsInverseLabelsFloor, IsInverseLabelsRoof);

        /// <summary>
        /// Whether commands are written in reverse for the host: a wall, floor or roof (or a part of one).
        /// </summary>
        public bool IsInverseCommandsForHost(Element host) => ByHost(host, IsInverseCommands, IsInverseCommandsFloor, IsInverseCommandsRoof);

        private static bool ByHost(Element host, bool wall, bool floor, bool roof)
        {
            host = new FramingHost(host).ParentHost;
            return host is Wall ? wall : host is Floor ? floor : host is RoofBase && roof;
        }
    }

    public enum CncExportFileNameType
    {
        Default,
        ConfigurationSettings
    }

    /// <summary>
    /// How the files (or folders) are named: by default, or from the configured parts.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FileNameSettings
    {
        public CncExportFileNameType ExportFileNameType { get; set; }

        public FileNamingByParams FileNamingByParams { get; set; } = new FileNamingByParams();
    }

    /// <summary>
    /// Which member parameter gives the profile written for a member; empty for its type's name.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ProfileNameSettings
    {
        public string ProfileParameterName { get; set; } = "";
    }
}
