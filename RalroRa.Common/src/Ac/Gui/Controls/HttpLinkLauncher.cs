using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the link in the user's browser: the program the BROWSER environment variable names, else the
        /// system's handler of links. Tells the user when it cannot.
        /// </summary>
        public static void OpenLink(string url)
        {
            try
            {
                var browser = Environment.GetEnvironmentVariable("BROWSER");
                if (!string.IsNullOrEmpty(browser))
                {
                    Process.Start(browser, url);
                }
                else if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                }
                else
                {
                    Process.Start("xdg-open", url);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show($"The link could not be opened: {url}{Environment.NewLine}{e.Message}", "Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
