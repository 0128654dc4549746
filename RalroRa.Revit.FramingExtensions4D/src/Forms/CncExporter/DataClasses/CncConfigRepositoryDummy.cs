using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses;
using RalroRa.Repository.Common;
using RalroRa.Utilities.AppDomainUtils;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses
{
    /// <summary>
    /// The CNC configurations of a folder: one XML file per configuration, and _Default_Configuration.xml naming the
    /// default one.
    /// </summary>
    public class CncConfigRepositoryDummy
    {
        private const string DefaultConfigurationFileName = "_Default_Configuration.xml";

        private static string _cncConfigsFolderPath;

        /// <summary>
        /// Where the configurations are read and written: set by a headless run to its working folder's
        /// Resources\CNC Configurations, else the user's folder of the tool.
        /// </summary>
        public static string CncConfigsFolderPath
        {
            get => _cncConfigsFolderPath ?? Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(), "CNC Configurations");
            set => _cncConfigsFolderPath = value;
        }

        /// <param name="folderPath">The folder of the configurations; empty for <see cref="CncConfigsFolderPath"/>.</param>
        public CncConfigRepositoryDummy(string folderPath)
        {
            FolderPath = string.IsNullOrEmpty(folderPath) ? CncConfigsFolderPath : folderPath;
            Configurations = !Directory.Exists(FolderPath)
                ? new List<DeserializedObjectFromFile<CncConfig>>()
                : Directory.GetFiles(FolderPath, "*.xml").OrderBy(path => path)
                    .Select(path => new DeserializedObjectFromFile<CncConfig>(
                        Serializer.DeserializeXml(File.ReadAllText(path), typeof(CncConfig), true) as CncConfig, path))
                    .Where(config => config.Item != null)
                    .ToList();
        }

        public string FolderPath { get; }

        public List<DeserializedObjectFromFile<CncConfig>> Configurations { get; }

        /// <summary>
        /// The configuration _Default_Configuration.xml names; null when it names none that exists.
        /// </summary>
        public DeserializedObjectFromFile<CncConfig> GetDefaultConfig()
        {
            var path = Path.Combine(FolderPath, DefaultConfigurationFileName);
            var name = File.Exists(path) ? XDocument.Load(path).Descendants("ConfigurationName").FirstOrDefault()?.Value : null;
            return Configurations.FirstOrDefault(c => c.Item.ConfigurationName == name);
        }

        /// <summary>
        /// Makes the configuration the default.
        /// </summary>
        public void SetDefaultConfig(CncConfig config)
        {
            Directory.CreateDirectory(FolderPath);
            new XDocument(new XElement("DefaultConfiguration", new XElement("ConfigurationName", config.ConfigurationName)))
                .Save(Path.Combine(FolderPath, DefaultConfigurationFileName));
        }
    }
}
