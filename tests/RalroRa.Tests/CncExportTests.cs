using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalroRa.CncMetalExporter.Commands;
using RalroRa.CncUtils;
using RalroRa.ProgressBar;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using Xunit;

namespace RalroRa.Tests
{
    public class CncExportTests : IDisposable
    {
        internal static readonly string House =
            "<Element Id=\"1\" Class=\"ProjectInfo\"><Parameter Name=\"Project Number\" Value=\"P-7\" /></Element>" +
            Framed(100, "Wall", "OST_Walls", "W-02", "", ("F1", "System", new[] { 101, 102, 103, 104 }), ("F2", "Virtual", new[] { 105 })) +
            FrameModels.Member(101, 100, "F1", "BottomStud", new[] { 0.0, 0, 0, 3, 0, 0 }, extra: "Mark=\"x\"").Replace("</Element>", Mark("B1") + Screws("Integer") + "</Element>") +
            FrameModels.Member(102, 100, "F1", "TopStud", new[] { 0.0, 0, 8, 3, 0, 8 }).Replace("</Element>", Mark("T1") + Screws("String") + "</Element>") +
            FrameModels.Member(103, 100, "F1", "VerticalStud", new[] { 0.1, 0, 0, 0.1, 0, 8 }).Replace("</Element>", Mark("S1") + "</Element>") +
            FrameModels.Member(104, 100, "F1", "VerticalStud", new[] { 2.9, 0, 0, 2.9, 0, 8 }).Replace("</Element>", Mark("S2") + "</Element>") +
            FrameModels.Member(105, 100, "F2", "VerticalStud", new[] { 1.5, 0.2, 0, 1.5, 0.2, 8 }).Replace("</Element>", Mark("V1") + "</Element>") +
            Framed(200, "Wall", "OST_Walls", "W-01", "<Parameter Name=\"CNC Configuration\" Value=\"Howick\" />", ("F1", "System", new[] { 201 }), ("F2", "Virtual", new[] { 202 })) +
            FrameModels.Member(201, 200, "F1", "VerticalStud", new[] { 0.0, 0.5, 0, 0, 0.5, 8 }).Replace("</Element>", Mark("S1") + "</Element>") +
            FrameModels.Member(202, 200, "F2", "VerticalStud", new[] { 0.0, 1.5, 0, 0, 1.5, 8 }).Replace("</Element>", Mark("V1") + "</Element>") +
            Framed(300, "Floor", "OST_Floors", "F-01", "", ("F1", "System", new[] { 301 })) +
            FrameModels.Member(301, 300, "F1", "VerticalStud", new[] { 0.0, 1, 0, 4, 1, 0 }).Replace("</Element>", Mark("J1") + "</Element>") +
            "<Element Id=\"400\" Class=\"Truss\" Category=\"OST_StructuralTruss\" Family=\"M_Truss_Common Truss\" Type=\"T\">" + Mark("TR-1") + "</Element>" +
            Chord(401, 0, 9, 10, 9, "BC") + Chord(402, 0, 9, 5, 12, "TC1") + Chord(403, 5, 12, 10, 9, "TC2") + Chord(404, 5, 9, 5, 12, "W1");

        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string _export;
        private readonly string _workingDirectory = Directory.GetCurrentDirectory();

        public CncExportTests()
        {
            _export = Path.Combine(_folder, "export");
            Directory.CreateDirectory(_folder);
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "CNC Configurations")))
            {
                File.Copy(file, Path.Combine(_folder, Path.GetFileName(file)));
            }
            var metal = File.ReadAllText(Path.Combine(_folder, "Metal Exporter.xml"));
            File.WriteAllText(Path.Combine(_folder, "Howick.xml"), metal.Replace(">Metal Exporter<", ">Howick<").Replace("FramingExtensionsCncMetalExporter", "Howick").Replace("<DefaultSeparator>,", "<DefaultSeparator>;"));
            EditDestination("<ExportPath></ExportPath>", $"<ExportPath>{_export}</ExportPath>");
            EditDestination("<IsInverseLabels>false", "<IsInverseLabels>true");
            CncConfigRepositoryDummy.CncConfigsFolderPath = _folder;
            // The bundle leaves its results in the working folder, which Design Automation gives each run.
            Directory.SetCurrentDirectory(_folder);
        }

        public void Dispose()
        {
            CncConfigRepositoryDummy.CncConfigsFolderPath = null;
            Directory.SetCurrentDirectory(_workingDirectory);
        }

        private static string Mark(string mark) => $"<Parameter Name=\"Mark\" Value=\"{mark}\" />";

        private static string Screws(string type) => $"<Parameter Name=\"CNC Screws\" Type=\"{type}\" />";

        private static string Framed(int id, string cls, string category, string mark, string extra, params (string, string, int[])[] frames) =>
            FrameModels.Host(id, cls, category, "", frames).Replace("<Parameter Name=\"FM Frames\">", Mark(mark) + extra + "<Parameter Name=\"FM Frames\">");

        private static string Chord(int id, double x0, double z0, double x1, double z1, string mark) =>
            $"<Element Id=\"{id}\" Class=\"FamilyInstance\" Category=\"OST_StructuralFraming\" Family=\"M_Chord\" Type=\"C89\" Host=\"400\">" +
            $"<Line X0=\"{x0}\" Y0=\"0\" Z0=\"{z0}\" X1=\"{x1}\" Y1=\"0\" Z1=\"{z1}\" />{Mark(mark)}<Parameter Name=\"CNC Screws\" Type=\"Integer\" /></Element>";

        private void EditDestination(string from, string to)
        {
            var path = Path.Combine(_folder, "ExportDirectoryConfiguration.xml");
            File.WriteAllText(path, File.ReadAllText(path).Replace(from, to));
        }

        private static UIApplication OpenHouse(params int[] selected)
        {
            var uiApp = Models.Open(House);
            uiApp.ActiveUIDocument.Selection.SetElementIds(selected.Select(id => new ElementId(id)).ToList());
            return uiApp;
        }

        private Result Export(UIApplication uiApp, List<string> shown = null)
        {
            var result = Result.Cancelled;
            var texts = MessageBoxes.Run(() => result = CncMetalExporterStartTests.RunProtected(uiApp, cExportToCNC.ExportFramesToCNC, "cExportToCNC"));
            shown?.AddRange(texts);
            return result;
        }

        private Dictionary<string, string[]> ExportedFiles() => Directory.GetFiles(_export, "*.csv", SearchOption.AllDirectories)
            .ToDictionary(Path.GetFileName, File.ReadAllLines);

        [Fact]
        public void ExportWritesEachFrameWithItsHostsConfiguration()
        {
            var uiApp = OpenHouse(100, 200, 300, 400);

            Assert.Equal(Result.Succeeded, Export(uiApp));

            var files = ExportedFiles();
            Assert.Equal(new[] { "F-01_F1.csv", "TR-1.csv", "W-01_F1.csv", "W-01_F2.csv", "W-02_F1.csv" }, files.Keys.OrderBy(k => k));
            Assert.Contains("_Frames_", Path.GetFileName(Path.GetDirectoryName(Directory.GetFiles(_export, "W-02_F1.csv", SearchOption.AllDirectories)[0])));
            Assert.Equal(new[] { "S2,C89,2438.4,DIMPLE,20,DIMPLE,2418.4", "S1,C89,2438.4,DIMPLE,20,DIMPLE,2418.4", "T1,C89,914.4,DIMPLE,20,DIMPLE,894.4", "B1,C89,914.4,DIMPLE,20,DIMPLE,894.4" }, files["W-02_F1.csv"]);
            Assert.Equal(new[] { "V1;C89;2438.4;DIMPLE;20;DIMPLE;2418.4" }, files["W-01_F2.csv"]);
            Assert.Equal("J1,C89,1219.2,DIMPLE,20,DIMPLE,1199.2", files["F-01_F1.csv"].Single());
            Assert.Equal(4, files["TR-1.csv"].Length);
            Assert.Empty(uiApp.ActiveUIDocument.Selection.GetElementIds());
        }

        [Fact]
        public void TechTs400WritesAllFramesOfAKindIntoOneFileNamedBySettings()
        {
            File.WriteAllText(Path.Combine(_folder, "Metal Exporter.xml"), File.ReadAllText(Path.Combine(_folder, "Metal Exporter.xml")).Replace("FramingExtensionsCncMetalExporter", "TechTS400"));
            EditDestination("<FileNameSettings>\n    <ExportFileNameType>Default</ExportFileNameType>\n  </FileNameSettings>",
                "<FileNameSettings><ExportFileNameType>ConfigurationSettings</ExportFileNameType><FileNamingByParams><Separator>-</Separator><Parts>" +
                "<FileNamingPart><Type>Text</Type><Value>CNC</Value></FileNamingPart><FileNamingPart><Type>ProjectParameter</Type><Value>Project Number</Value></FileNamingPart>" +
                "<FileNamingPart><Type>DefaultName</Type></FileNamingPart></Parts></FileNamingByParams></FileNameSettings>");
            var uiApp = OpenHouse(101, 200, 400);

            Assert.Equal(Result.Succeeded, Export(uiApp));

            var files = ExportedFiles();
            Assert.Equal(new[] { "CNC-P-7-FramesOutOfWall.csv", "CNC-P-7-MultipleFromSelection.csv", "CNC-P-7-W-01_F1.csv", "CNC-P-7-W-01_F2.csv" }, files.Keys.OrderBy(k => k));
            Assert.Equal(5, files["CNC-P-7-FramesOutOfWall.csv"].Length);
        }

        [Fact]
        public void ExportStopsWithoutDefaultConfigurationOrPick()
        {
            var shown = new List<string>();
            Assert.Equal(Result.Failed, Export(OpenHouse(), shown));
            File.WriteAllText(Path.Combine(_folder, "_Default_Configuration.xml"), "<DefaultConfiguration><ConfigurationName>Gone</ConfigurationName></DefaultConfiguration>");
            Assert.Equal(Result.Failed, Export(OpenHouse(100), shown));

            Assert.Equal(new[] { "Wasn't able to find appropriate file for CNC export!" }, shown);
            Assert.False(Directory.Exists(_export));
        }

        [Fact]
        public void ScrewsAreCountedWhereMembersMeet()
        {
            var uiApp = OpenHouse(103, 400);
            var doc = uiApp.ActiveUIDocument.Document;
            var statuses = new List<string>();
            Func<UIApplication, Result> Counting(Func<UIApplication, Result> count) => app =>
            {
                var result = count(app);
                statuses.Add(Progress.Status);
                return result;
            };
            Result wall = Result.Failed, truss = Result.Failed;

            var shown = MessageBoxes.Run(() =>
            {
                wall = CncMetalExporterStartTests.RunProtected(uiApp, Counting(CncScrewsCalculation.CalculateNumberOfScrewsForWall), "cCalulateCNCSrewsWall");
                truss = CncMetalExporterStartTests.RunProtected(uiApp, Counting(CncScrewsCalculation.CalculateNumberOfScrewsForTruss), "cCalulateCNCSrewsTruss");
            });

            Assert.Empty(shown);
            Assert.Equal((Result.Succeeded, Result.Succeeded), (wall, truss));
            Assert.Equal(new[] { "Calulating CNC screws for Wall... 4", "Calulating CNC screws for Truss... 6" }, statuses);
            Assert.Equal(2, doc.GetElement(new ElementId(101)).LookupParameter("CNC Screws").AsInteger());
            Assert.Equal("2", doc.GetElement(new ElementId(102)).LookupParameter("CNC Screws").AsString());
            Assert.Equal(3, doc.GetElement(new ElementId(404)).LookupParameter("CNC Screws").AsInteger());
        }

        [Fact]
        public void ScrewsNeedSomethingOfThatKind()
        {
            var uiApp = OpenHouse(100);
            var result = Result.Succeeded;
            var shown = MessageBoxes.Run(() => result = CncScrewsCalculation.CalculateNumberOfScrewsForRoof(uiApp));

            Assert.Equal(Result.Failed, result);
            Assert.Equal(new[] { "No Roofs selected" }, shown);
        }
    }
}
