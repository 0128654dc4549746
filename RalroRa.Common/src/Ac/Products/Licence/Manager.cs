using System;
using System.Windows.Forms;
using Services.Stubs;

namespace Ac.Products.Licence
{
    /// <summary>
    /// Licence state and product information of the installed packages.
    /// </summary>
    public static class Manager
    {
        /// <summary>
        /// Asks the licence server for the component's licence; answers whether it was granted.
        /// </summary>
        public static bool CheckLicence(Package package, InstalledPackageBase installedPackage, string componentId)
        {
            return RequestLicence(package, componentId).IsGranted;
        }

        /// <summary>
        /// Shows the product, its version and, when asked, its licence state.
        /// </summary>
        public static void ShowAboutInfo(InstalledPackageBase installedPackage, Package package, string componentId, string extraInfo, bool showLicenceInfo)
        {
            var component = package.Components.GetComponent(componentId);
            var text = $"{component?.DisplayName ?? package.DisplayName}{Environment.NewLine}{installedPackage.Name}{Environment.NewLine}{extraInfo}";
            if (showLicenceInfo)
            {
                var licence = RequestLicence(package, componentId);
                text += Environment.NewLine + (licence.IsGranted ? "Licence: valid" : "Licence: not valid. " + licence.Reason);
            }
            MessageBox.Show(text, package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static LicenceResponse RequestLicence(Package package, string componentId)
        {
            return LicenceServer.RequestLicence(package.Components.GetComponent(componentId)?.DisplayName ?? componentId, Environment.UserName);
        }
    }
}
