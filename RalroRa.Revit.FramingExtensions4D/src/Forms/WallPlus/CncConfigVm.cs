using System.Collections.Generic;
using System.Linq;
using RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.Wpf.Extensions.Base;

namespace RalroRa.Revit.FramingExtensions4D.Forms.WallPlus
{
    /// <summary>
    /// The CNC configurations to choose the default from.
    /// </summary>
    public class CncConfigVm : BindableBase
    {
        private readonly CncConfigRepositoryDummy _repository;
        private CncConfig _selectedConfiguration;

        public CncConfigVm(CncConfigRepositoryDummy repository)
        {
            _repository = repository;
            Configurations = repository.Configurations.Select(c => c.Item).ToList();
            _selectedConfiguration = repository.GetDefaultConfig()?.Item ?? Configurations.FirstOrDefault();
        }

        public List<CncConfig> Configurations { get; }

        public CncConfig SelectedConfiguration
        {
            get => _selectedConfiguration;
            set => SetProperty(ref _selectedConfiguration, value);
        }

        /// <summary>
        /// Saves the selected configuration as the default.
        /// </summary>
        public void SaveAsDefault()
        {
            if (SelectedConfiguration != null)
            {
                _repository.SetDefaultConfig(SelectedConfiguration);
            }
        }
    }
}
