using System.Linq;
using RalroRa.Repository.Repositories.Interfaces;
using RalroRa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

namespace RalroRa.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    /// <summary>
    ///     Synchronizes existing <see cref="ConfigurationGroup" />s with the <see cref="AvailableGroups" />.
    /// </summary>
    public class ConfigurationGroupSyncer
    {
        private readonly IRepositoryWithMaybe<ConfigurationGroupItem> _availableGroupsRepository;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ConfigurationGroupSyncer" /> class.
        /// </summary>
        /// <param name="configType">
        ///     The config type that indicates what file the <see cref="AvailableGroups" /> should be loaded
        ///     from.
        /// </param>
        public ConfigurationGroupSyncer(SmartDetailsConfigurationType configType)
        {
            _availableGroupsRepository = ConfigurationsGroupRepository.GetRepository(configType);
        }

        /// <summary>
        ///     Syncs the provided <paramref name="configurationGroup" /> with the
        ///     <see cref="AvailableGroups" />, if necessary.
        /// </summary>
        /// <param name="configurationGroup">The configuration group to sync.</param>
        public void SyncAvailableGroups(ConfigurationGroup configurationGroup)
        {
            try
            {
                if (configurationGroup is null)
                {
                    return;
                }

                var hasAnyGroups = configurationGroup.Groups?.Any();
                if (hasAnyGroups.GetValueOrDefault())
                {
                    foreach (var group in configurationGroup.Groups)
                    {
                        var shouldSave = _availableGroupsRepository.Get().All(existing => !existing.IsEqualTo(group));

                        if (shouldSave)
                        {
                            _availableGroupsRepository.Save(group);
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
