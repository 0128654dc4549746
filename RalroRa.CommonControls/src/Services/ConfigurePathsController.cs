namespace RalroRa.CommonControls.Services
{
    /// <summary>
    /// Reads the active repository location stored in a repository directory.
    /// </summary>
    public class ConfigurePathsController
    {
        private string _directoryPath;

        private ConfigurePathsController()
        {
        }

        public static ConfigurePathsController Create()
        {
            return new ConfigurePathsController();
        }

        public ConfigurePathsController SetDirectoryPath(string directoryPath)
        {
            _directoryPath = directoryPath;
            return this;
        }

        /// <summary>
        /// The active location; null when none is stored.
        /// </summary>
        public string GetActiveLocation()
        {
            return new DockSettingsProvider(_directoryPath, null).Load().ActiveLocation;
        }
    }
}
