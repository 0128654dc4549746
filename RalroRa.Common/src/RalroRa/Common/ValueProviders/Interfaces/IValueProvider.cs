namespace RalroRa.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Provides a value of <typeparamref name="TValue"/> from a source of <typeparamref name="TSource"/>.
    /// </summary>
    public interface IValueProvider<in TSource, out TValue>
    {
    }
}
