using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using DesignAutomationFramework;
using RalroRa.CncMetalExporter.Applications;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using Xunit;

namespace RalroRa.Tests
{
    public class HeadlessTests
    {
        private const string Input = "{ \"ids\": [100, 200, 400], \"configurationName\": \"Metal Exporter\", \"inverseWallLabels\": true, " +
                                     "\"analyzeCutsForInverseConnections\": true, \"pinnacleLabelDistance\": 2.5, \"defaultSeparator\": \";\", " +
                                     "\"cncCommands\": [ { \"Command\": \"Hole\", \"CommandCode\": \"HOLE\", \"DimensionFromStartEnd\": 300 } ] }";

        /// <summary>
        /// Plays Design Automation in a new working folder holding the input (if any): starts the bundle, opens the model
        /// and raises the ready event; a message box the run shows is closed.
        /// </summary>
        private static (bool Succeeded, string Folder) RunHeadless(string input)
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            if (input != null)
            {
                File.WriteAllText(Path.Combine(folder, "SelectionInput.json"), input);
            }
            var model = Models.Write(CncExportTests.House);
            var previous = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                var succeeded = false;
                MessageBoxes.Run(() =>
                {
                    new HeadlessStartUp().OnStartup(new ControlledApplication(ProductType.Revit));
                    succeeded = DesignAutomationBridge.SetDesignAutomationReady(new DesignAutomationData(new Application(), model));
                });
                return (succeeded, folder);
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
                typeof(DesignAutomationBridge).GetField(nameof(DesignAutomationBridge.DesignAutomationReadyEvent),
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                CncConfigRepositoryDummy.CncConfigsFolderPath = null;
            }
        }

        [Fact]
        public void HeadlessExportWritesTheInputsSettingsTheFilesAndTheResults()
        {
            var (succeeded, folder) = RunHeadless(Input);
            var configurations = Path.Combine(folder, "Resources", "CNC Configurations");
            var destination = File.ReadAllText(Path.Combine(configurations, "ExportDirectoryConfiguration.xml"));

            Assert.True(succeeded);
            Assert.Contains("<IsInverseLabels>true</IsInverseLabels>", destination);
            Assert.Contains("<AnalyzeCutsInConnections>true</AnalyzeCutsInConnections>", destination);
            Assert.Contains("<CommandCode>HOLE</CommandCode>", File.ReadAllText(Path.Combine(configurations, "Metal Exporter.xml")));
            Assert.Equal(new[] { "uid-101", "uid-102", "uid-103", "uid-104", "uid-201" }, File.ReadAllLines(Path.Combine(folder, "exportedElements.txt")).OrderBy(l => l));
            using (var zip = ZipFile.OpenRead(Path.Combine(folder, "result.zip")))
            {
                Assert.Equal(new[] { "TR-1.csv", "W-01_F1.csv", "W-02_F1.csv" }, zip.Entries.Select(e => e.Name).OrderBy(n => n));
                using (var reader = new StreamReader(zip.Entries.Single(e => e.Name == "W-02_F1.csv").Open()))
                {
                    Assert.Equal("S2;C89;2438.4;HOLE;300;HOLE;2138.4", reader.ReadLine());
                }
            }
        }

        [Fact]
        public void HeadlessExportRefusesAConfigurationOutsideItsFolderAndAMissingInput()
        {
            Assert.Throws<InvalidDataException>(() => RunHeadless(Input.Replace("Metal Exporter", "../evil")));
            Assert.Throws<FileNotFoundException>(() => RunHeadless(null));
        }
    }
}
