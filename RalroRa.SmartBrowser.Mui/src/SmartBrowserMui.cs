/*
 * Looks up localized strings for this assembly and applies localized text to a control tree, in
 * both cases by passing the work on to Localization.
 */
using Ac.Mui;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RalroRa.SmartBrowser.Mui
{
    public static class SmartBrowserMui 
    {
        /// <summary>
        /// Stops inlining, so GetExecutingAssembly still resolves to this assembly when the call
        /// comes from another one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
        }

        public static void SetControlsText(Control container)
        {
            Localization.SetControlsText(container);
        }
    }

    public class SmartBrowserMuiHack
    { }
}
