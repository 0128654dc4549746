using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalroRa.Repository.Configuration;
using RalroRa.Repository.Repositories.Interfaces;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.Repository.Repositories.Implementations
{
    /// <summary>
    /// Configurations of one type, each an XML file named after the configuration, in one folder.
    /// </summary>
    public class GenericRepository<T> : IRepositoryWithMaybe<T> where T : class, IXmlConfiguration
    {
        public GenericRepository(string directoryPath)
        {
            DirectoryPath = directoryPath;
        }

        public string DirectoryPath { get; }

        /// <summary>
        /// The configurations of the folder that can be read; none when the folder is missing.
        /// </summary>
        public IEnumerable<T> Get()
        {
            if (!Directory.Exists(DirectoryPath))
            {
                return new List<T>();
            }
            return Directory.GetFiles(DirectoryPath, "*.xml")
                .OrderBy(path => path)
                .Select(path => Serializer.DeserializeXml(File.ReadAllText(path), typeof(T), true) as T)
                .Where(item => item != null)
                .ToList();
        }

        public void Save(T item)
        {
            Directory.CreateDirectory(DirectoryPath);
            File.WriteAllText(Path.Combine(DirectoryPath, item.ConfigurationName + ".xml"), Serializer.SerializeXml(item));
        }
    }
}
