using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalroRa.CncMetalExporter.Commands;
using RalroRa.CncUtils.ExportDestination.Model;
using RalroRa.ElementExtentions.StorageClasses.CNC;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Forms.WallPlus;
using Xunit;

namespace RalroRa.Tests
{
    public class CncConfigurationTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CncConfigurationTests()
        {
            Directory.CreateDirectory(_folder);
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "CNC Configurations")))
            {
                File.Copy(file, Path.Combine(_folder, Path.GetFileName(file)));
            }
            CncConfigRepositoryDummy.CncConfigsFolderPath = _folder;
        }

        public void Dispose()
        {
            CncConfigRepositoryDummy.CncConfigsFolderPath = null;
        }

        [Fact]
        public void DefaultConfigurationIsChosenAndSaved()
        {
            var second = File.ReadAllText(Path.Combine(_folder, "Metal Exporter.xml")).Replace(">Metal Exporter<", ">Howick<").Replace("FramingExtensionsCncMetalExporter", "Howick");
            File.WriteAllText(Path.Combine(_folder, "Howick.xml"), second);
            var vm = new CncConfigVm(new CncConfigRepositoryDummy(""));

            Assert.Equal(new[] { "Howick", "Metal Exporter" }, vm.Configurations.Select(c => c.ConfigurationName));
            Assert.Equal("Metal Exporter", vm.SelectedConfiguration.ConfigurationName);
            vm.SelectedConfiguration = vm.Configurations[0];
            vm.SaveAsDefault();

            var repository = new CncConfigRepositoryDummy("");
            Assert.Equal("Howick", repository.GetDefaultConfig().Item.ConfigurationName);
            Assert.Equal(20, repository.GetDefaultConfig().Item.CncCommands.Single(c => c.CommandCode == "DIMPLE").DimensionFromStartEnd);
        }

        [Fact]
        public void NoDefaultWithoutFilesOrWhenTheDefaultIsMissing()
        {
            Assert.Null(new CncConfigRepositoryDummy(Path.Combine(_folder, "none")).GetDefaultConfig());
            File.Delete(Path.Combine(_folder, "Metal Exporter.xml"));
            Assert.Null(new CncConfigRepositoryDummy("").GetDefaultConfig());
        }

        private static Result ShowDialog(UIApplication uiApp, Action<Form> answer)
        {
            var result = Result.Failed;
            MessageBoxes.Run(() => result = CncMetalExporterStartTests.RunProtected(uiApp, app => (Result)typeof(cExportDirectoryConfiguration)
                .GetMethod("ShowExportConfigurationDialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(new cExportDirectoryConfiguration(), new object[] { app }), "cExportDirectoryConfiguration"), answer);
            return result;
        }

        [Fact]
        public void ExportDestinationDialogSavesOnOkOnly()
        {
            var uiApp = Models.Open("<Element Id=\"1\" Class=\"Wall\" Category=\"OST_Walls\" />");
            void Edit(Form form, DialogResult button)
            {
                var settings = (CncExportDestinationConfiguration)form.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                settings.ExportPath = "/tmp/cnc-" + button;
                settings.CommonConfiguration.IsInverseLabelsFloor = true;
                ((Button)(button == DialogResult.OK ? form.AcceptButton : form.CancelButton)).PerformClick();
            }

            Assert.Equal(Result.Cancelled, ShowDialog(uiApp, form => Edit(form, DialogResult.Cancel)));
            Assert.Equal("", CncExportDestinationConfiguration.Get().ExportPath);
            Assert.Equal(Result.Succeeded, ShowDialog(uiApp, form => Edit(form, DialogResult.OK)));
            var saved = CncExportDestinationConfiguration.Get();
            Assert.Equal("/tmp/cnc-OK", saved.GetPath());
            Assert.True(saved.CommonConfiguration.IsInverseLabelsFloor);
        }

        [Fact]
        public void InverseFlagsFollowTheHostKindAndTheExportPathHasADefault()
        {
            var uiApp = Models.Open("<Element Id=\"1\" Class=\"Wall\" Category=\"OST_Walls\" /><Element Id=\"2\" Class=\"Floor\" Category=\"OST_Floors\" />" +
                                    "<Element Id=\"3\" Class=\"RoofBase\" Category=\"OST_Roofs\" /><Element Id=\"4\" Class=\"Part\" Category=\"OST_Parts\" Host=\"3\" />");
            var doc = uiApp.ActiveUIDocument.Document;
            var common = new CommonConfiguration { IsInverseLabels = true, IsInverseCommandsFloor = true, IsInverseLabelsRoof = true };
            bool[] Labels() => new[] { 1, 2, 3, 4 }.Select(id => common.IsInverseLabelsForHost(doc.GetElement(new ElementId(id)))).ToArray();
            bool[] Commands() => new[] { 1, 2, 3, 4 }.Select(id => common.IsInverseCommandsForHost(doc.GetElement(new ElementId(id)))).ToArray();

            Assert.Equal(new[] { true, false, true, true }, Labels());
            Assert.Equal(new[] { false, true, false, false }, Commands());
            Assert.EndsWith("CNC Export", new CncExportDestinationConfiguration().GetPath());
        }

        [Fact]
        public void SimpleExportConfigurationIsKeptWithTheProject()
        {
            var uiApp = Models.Open("<Element Id=\"1\" Class=\"ProjectInfo\" />");
            var doc = uiApp.ActiveUIDocument.Document;
            Assert.Equal("Mark", SimpleCncExportConfiguration.Open(doc).LabelParameterName);

            new SimpleCncExportConfiguration { LabelParameterName = "FM SortMark", FileNameParameterName = "Name" }.Save(doc);

            var read = SimpleCncExportConfiguration.Open(doc);
            Assert.Equal(("FM SortMark", "Name"), (read.LabelParameterName, read.FileNameParameterName));
        }
    }
}
