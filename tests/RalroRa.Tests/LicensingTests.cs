using System;
using RalroRa.Licensing;
using Xunit;

namespace RalroRa.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void ProtectedActionDoesNotRunWithoutLicence()
        {
            bool ran = false;
            var shown = MessageBoxes.Run(() => LicencingValidation.StartIfValid(() => ran = true, Licenses.CheckForCncMetalExporterLicense));
            Assert.False(ran);
            Assert.Contains("No valid licence", Assert.Single(shown));
        }

        [Fact]
        public void ExceptionInTheCheckIsShown()
        {
            bool ran = false;
            var shown = MessageBoxes.Run(() => LicencingValidation.StartIfValid(() => ran = true, () => throw new InvalidOperationException("server down")));
            Assert.False(ran);
            Assert.Contains("server down", Assert.Single(shown));
        }
    }
}
