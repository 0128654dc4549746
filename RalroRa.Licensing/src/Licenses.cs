using System;
using System.Windows.Forms;
using Services.Stubs;

namespace RalroRa.Licensing
{
    /// <summary>
    /// Licence checks of the suite's products, answered by the licence server.
    /// </summary>
    public static class Licenses
    {
        private const string CncMetalExporterProduct = "CNC Metal Exporter";

        private static LicenceResponse _lastResponse;

        /// <summary>
        /// Runs the licence check and answers whether it found a valid licence; tells the user when not.
        /// </summary>
        public static bool IsSpLicenceValid(Action checkLicence)
        {
            _lastResponse = null;
            checkLicence();
            if (_lastResponse?.IsGranted == true)
            {
                return true;
            }
            MessageBox.Show("No valid licence was found for this product." + Environment.NewLine + _lastResponse?.Reason,
                "Licence", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Asks the licence server for the licence of the CNC Metal Exporter.
        /// </summary>
        public static void CheckForCncMetalExporterLicense()
        {
            _lastResponse = LicenceServer.RequestLicence(CncMetalExporterProduct, Environment.UserName);
        }
    }
}
