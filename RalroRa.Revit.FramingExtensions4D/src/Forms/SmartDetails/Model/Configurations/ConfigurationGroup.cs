using System.Collections.Generic;
using System.IO;
using RalroRa.Repository.Configuration;
using RalroRa.Repository.Repositories.Implementations;
using RalroRa.Repository.Repositories.Interfaces;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;

namespace RalroRa.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    /// <summary>
    /// The kinds of Smart Details configuration.
    /// </summary>
    public enum SmartDetailsConfigurationType
    {
        PointEndFaces,
        PointSideFaces
    }

    /// <summary>
    /// A group that Smart Details configurations can belong to.
    /// </summary>
    public class ConfigurationGroupItem : IXmlConfiguration
    {
        public string ConfigurationName { get; set; }

        public bool IsEqualTo(ConfigurationGroupItem other)
        {
            return other != null && other.ConfigurationName == ConfigurationName;
        }
    }

    /// <summary>
    /// The groups a configuration uses.
    /// </summary>
    public class ConfigurationGroup
    {
        public List<ConfigurationGroupItem> Groups { get; set; } = new List<ConfigurationGroupItem>();
    }

    /// <summary>
    /// The available groups of each kind of configuration, one XML file per group.
    /// </summary>
    public static class ConfigurationsGroupRepository
    {
        public static IRepositoryWithMaybe<ConfigurationGroupItem> GetRepository(SmartDetailsConfigurationType configType)
        {
            return new GenericRepository<ConfigurationGroupItem>(Path.Combine(ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder(),
                "Smart Details Configurations", configType.ToString(), "Available Groups"));
        }
    }
}
