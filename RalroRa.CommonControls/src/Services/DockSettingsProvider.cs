using System.Collections.Generic;
using System.IO;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.CommonControls.Services
{
    /// <summary>
    /// The repository locations of a tool: the known ones and the active one.
    /// </summary>
    public class RepositoryPathSettings
    {
        public List<string> Configs { get; set; } = new List<string>();

        public string ActiveLocation { get; set; }
    }

    /// <summary>
    /// Reads and writes the repository locations, kept as one XML file in the repository directory.
    /// </summary>
    public class DockSettingsProvider
    {
        public const string FileName = "RepositoryPaths.xml";

        private readonly string _initialPersonalPath;

        public DockSettingsProvider(string repositoryDirectory, string initialPersonalPath)
        {
            FilePath = Path.Combine(repositoryDirectory ?? "", FileName);
            _initialPersonalPath = initialPersonalPath;
        }

        public string FilePath { get; }

        /// <summary>
        /// The stored locations; when none are stored yet, the initial personal path (if given) becomes the one
        /// active location and is stored.
        /// </summary>
        public RepositoryPathSettings Load()
        {
            if (File.Exists(FilePath))
            {
                return (RepositoryPathSettings)Serializer.DeserializeXml(File.ReadAllText(FilePath), typeof(RepositoryPathSettings), false);
            }
            var settings = new RepositoryPathSettings();
            if (!string.IsNullOrEmpty(_initialPersonalPath))
            {
                settings.ActiveLocation = _initialPersonalPath;
                Save(settings);
            }
            return settings;
        }

        /// <summary>
        /// Stores the locations; the active location is added to the known ones.
        /// </summary>
        public void Save(RepositoryPathSettings settings)
        {
            if (!string.IsNullOrEmpty(settings.ActiveLocation) && !settings.Configs.Contains(settings.ActiveLocation))
            {
                settings.Configs.Add(settings.ActiveLocation);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, Serializer.SerializeXml(settings));
        }
    }
}
