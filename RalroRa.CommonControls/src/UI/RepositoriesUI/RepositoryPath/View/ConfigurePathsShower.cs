using RalroRa.CommonControls.Services;

namespace RalroRa.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// Sets up and shows the dialog that chooses where a tool keeps its configurations.
    /// </summary>
    public class ConfigurePathsShower
    {
        private string _title;
        private string _mainOuterGroupBoxHeader;
        private string _repositoryDirectory;
        private string _initialPersonalPath;

        public ConfigurePathsShower SetTitle(string title)
        {
            _title = title;
            return this;
        }

        public ConfigurePathsShower SetMainOuterGroupBoxHeader(string header)
        {
            _mainOuterGroupBoxHeader = header;
            return this;
        }

        public ConfigurePathsShower SetRepositoryDirectory(string repositoryDirectory)
        {
            _repositoryDirectory = repositoryDirectory;
            return this;
        }

        public ConfigurePathsShower SetInitialPersonalPath(string initialPersonalPath)
        {
            _initialPersonalPath = initialPersonalPath;
            return this;
        }

        public DockSettingsProvider CreateDockSettingsProvider()
        {
            return new DockSettingsProvider(_repositoryDirectory, _initialPersonalPath);
        }

        /// <summary>
        /// Shows the dialog; OK stores the chosen location and answers true.
        /// </summary>
        public bool ShowDialog()
        {
            var provider = CreateDockSettingsProvider();
            var settings = provider.Load();
            var window = new ConfigurePathsWindow { Title = _title, DataContext = settings };
            window.MainOuterGroupBox.Header = _mainOuterGroupBoxHeader;
            if (window.ShowDialog() != true)
            {
                return false;
            }
            provider.Save(settings);
            return true;
        }
    }
}
