using System.Windows.Forms;
using RalroRa.Utilities.AppDomainUtils;

namespace RalroRa.Revit.Extentions.Utilities
{
    public static class MessageBoxUtilities
    {
        /// <summary>
        /// Shows the message under the running tool's name, above all windows when <paramref name="topMost"/> is set.
        /// </summary>
        public static void ShowMessage1(string message, MessageBoxIcon icon, bool topMost = false)
        {
            using (var owner = new Form { TopMost = topMost })
            {
                MessageBox.Show(owner, message, ConfigAppDomain.GetComponentName(), MessageBoxButtons.OK, icon);
            }
        }
    }
}
