// Stand-in for Microsoft.Xaml.Behaviors.Wpf (not served by NuGet here): the sound action, which the suite only
// makes to have the assembly loaded.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
