/*
 * Starts a protected action only when Licenses.IsSpLicenceValid returns true, and passes that
 * check the licence-checking callback.
 */
using System;

namespace RalroRa.Licensing
{
    public static class LicencingValidation
    {
        public static void StartIfValid(
            System.Action startProtected,
            System.Action checkSoftwarePotentialLicencing
        )
        {
            try
            {
                if (Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing))
                {
                        startProtected();
                }
            }
            catch (Exception e)
            {
                // Failures from the check or from the start are shown here and not rethrown, so
                // the caller sees no exception.
                Ac.Gui.Forms.ExceptionHandler.Show(e);
            }
        }
    }
}
