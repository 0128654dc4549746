namespace RalroRa.Repository.Configuration
{
    /// <summary>
    /// A configuration kept as an XML file named after the configuration.
    /// </summary>
    public interface IXmlConfiguration
    {
        string ConfigurationName { get; set; }
    }

    /// <summary>
    /// A configuration of type <typeparamref name="T"/> that a repository persists.
    /// </summary>
    public interface IXmlConfigurationWithPersistance<T> where T : class
    {
    }
}
