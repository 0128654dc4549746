// Stand-in for Prism (not served by NuGet here): the base of the events that carry a payload of TPayload.
namespace Prism.Events
{
    public class PubSubEvent<TPayload>
    {
    }
}
