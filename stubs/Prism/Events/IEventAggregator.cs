// Stand-in for Prism (not served by NuGet here): the event aggregator that view models are handed.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
