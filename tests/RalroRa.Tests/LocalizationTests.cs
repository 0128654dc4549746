using System.Windows.Forms;
using Ac.Mui;
using RalroRa.SmartBrowser.Mui;
using Xunit;

namespace RalroRa.Tests
{
    public class LocalizationTests
    {
        private class LocalizedForm : Form
        {
        }

        [Fact]
        public void TextsComeFromTheCallersResourcesInTheLanguageWithEnglishFallback()
        {
            try
            {
                Assert.Equal("Export", Localization.GetString("testExport"));
                Localization.Language = "de";
                Assert.Equal("Exportieren", Localization.GetString("testExport"));
                Assert.Equal("Only English", Localization.GetString("testEnglishOnly"));
                Assert.Equal("missingCode", Localization.GetString("missingCode"));
            }
            finally
            {
                Localization.Language = "en";
            }
        }

        [Fact]
        public void SmartBrowserGivesTheDefaultForAMissingCode()
        {
            Assert.Equal("fallback", SmartBrowserMui.GetString("missingCode", "fallback"));
        }

        [Fact]
        public void SetControlsTextLocalizesTheControlTree()
        {
            var form = new LocalizedForm { Text = "testExport" };
            var panel = new Panel();
            var button = new Button { Text = "testEnglishOnly" };
            var label = new Label { Text = "plain text" };
            panel.Controls.Add(button);
            form.Controls.Add(panel);
            form.Controls.Add(label);

            SmartBrowserMui.SetControlsText(form);

            Assert.Equal(new[] { "Export", "Only English", "plain text" }, new[] { form.Text, button.Text, label.Text });
        }
    }
}
