namespace RalroRa.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Provides a value when asked.
    /// </summary>
    public interface IProvider<out T>
    {
        T Get();
    }
}
