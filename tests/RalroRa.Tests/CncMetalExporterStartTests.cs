using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalroRa.CncMetalExporter;
using RalroRa.CncMetalExporter.Applications;
using RalroRa.CncMetalExporter.Commands;
using RalroRa.CncMetalExporter.TrussUtils;
using RalroRa.ProgressBar;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.Utilities.AppDomainUtils;
using Services.Stubs;
using Xunit;

namespace RalroRa.Tests
{
    public class CncMetalExporterStartTests
    {
        private const string HelpUrl = "https://docs.vendor.example/design-data-management-and-exchange/cnc-exporters/cnc-metal-exporter";

        internal static Result RunProtected(UIApplication uiApp, Func<UIApplication, Result> command, string name)
        {
            var core = new Core(uiApp, command, name);
            typeof(Core).GetMethod("StartProtected", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(core, null);
            return core.Result;
        }

        private static PulldownButton StartRibbon()
        {
            var application = new UIControlledApplication(new ControlledApplication(ProductType.Structure));
            Assert.Equal(Result.Succeeded, new StartUp().OnStartup(application));
            return (PulldownButton)application.GetRibbonPanels("RalroRa").Single().GetItems().Single();
        }

        [Fact]
        public void StartUpBuildsTheRibbonWithUpdateOnlyWhenListed()
        {
            var pulldown = StartRibbon();
            var feed = Path.GetTempFileName();
            File.WriteAllText(feed, "<Updates><App ShortName=\"CncMetalExporter\" Version=\"1.0.1\" Url=\"http://localhost/update\" /></Updates>");
            Environment.SetEnvironmentVariable("RALRORA_UPDATE_FEED", feed);
            PulldownButton withUpdate;
            try
            {
                withUpdate = StartRibbon();
            }
            finally
            {
                Environment.SetEnvironmentVariable("RALRORA_UPDATE_FEED", null);
            }

            var buttons = pulldown.GetItems();
            Assert.Equal(new[] { "Set default CNC file", "CNC Export Configuration", "Export to CNC", "CNC Calculate screws for Wall", "CNC Calculate screws for Floor",
                "CNC Calculate screws for Truss", "CNC Calculate screws for Roof", "CNC Exporter &Help", "CNC Exporter &About" }, buttons.Select(b => b.ItemText));
            Assert.Equal(typeof(cExportToCNC).FullName, buttons[2].ClassName);
            Assert.All(buttons, b => Assert.Equal(HelpUrl, b.GetContextualHelp().HelpPath));
            Assert.Equal(32, pulldown.LargeImage.Width);
            Assert.Equal(typeof(commandUpdate).FullName, withUpdate.GetItems().Last().ClassName);
            Assert.Equal("http://localhost/update", commandUpdate.GetUpdateURL());
        }

        [Fact]
        public void StartFailsWithoutProductInformation()
        {
            var directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                File.Copy(file, Path.Combine(directory, Path.GetFileName(file)));
            }
            var domain = AppDomain.CreateDomain("NoPackage", null, new AppDomainSetup { ApplicationBase = directory });
            try
            {
                domain.DoCallBack(StartInThisDomain);
                Assert.Equal("Failed", domain.GetData("result"));
                Assert.StartsWith("Unable to load product information.", (string)domain.GetData("shown"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void StartInThisDomain()
        {
            Result result = Result.Succeeded;
            var shown = MessageBoxes.Run(() => result = new StartUp().OnStartup(new UIControlledApplication(new ControlledApplication(ProductType.Revit))));
            AppDomain.CurrentDomain.SetData("result", result.ToString());
            AppDomain.CurrentDomain.SetData("shown", string.Join("|", shown));
        }

        [Fact]
        public void CommandsStopAtTheLicence()
        {
            var uiApp = Models.Open("");
            bool ran = false;
            var shown = MessageBoxes.Run(() => new Core(uiApp, app => { ran = true; return Result.Succeeded; }, "cExportToCNC").Start());

            Assert.False(ran);
            Assert.Contains("No valid licence", Assert.Single(shown));
        }

        [Fact]
        public void ProtectedRunPreparesTheCommandAndClosesItsTransaction()
        {
            var uiApp = Models.Open("<Element Id=\"1\" Class=\"Wall\" Category=\"OST_Walls\" /><Element Id=\"2\" Class=\"Floor\" Category=\"OST_Floors\" />" +
                                    "<Element Id=\"3\" Class=\"View\" Category=\"OST_Views\" />", "IMPERIAL");
            var doc = uiApp.ActiveUIDocument.Document;
            var committed = new List<string>();
            uiApp.Application.DocumentChanged += (s, e) => committed.AddRange(e.GetTransactionNames());
            var configurations = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            CncConfigRepositoryDummy.CncConfigsFolderPath = configurations;
            bool modifiable = false;
            try
            {
                RunProtected(uiApp, app => { modifiable = app.ActiveUIDocument.Document.IsModifiable; return Result.Succeeded; }, "cExportToCNC");
                RunProtected(uiApp, app => Result.Failed, "cSetDefaultCNC");
                var thrown = Result.Succeeded;
                var shown = MessageBoxes.Run(() => thrown = RunProtected(uiApp, app => throw new InvalidOperationException("boom"), "cExportDirectoryConfiguration"));
                Assert.Contains("boom", Assert.Single(shown));
                Assert.Equal(Result.Failed, thrown);
                foreach (var file in Directory.GetFiles(configurations))
                {
                    File.Delete(file);
                    RunProtected(uiApp, app => Result.Failed, "cSetDefaultCNC");
                    Assert.True(File.Exists(file), file);
                }
            }
            finally
            {
                CncConfigRepositoryDummy.CncConfigsFolderPath = null;
            }

            Assert.True(modifiable);
            Assert.False(doc.IsModifiable);
            Assert.Equal(new[] { "cExportToCNC" }, committed);
            Assert.True(File.Exists(Path.Combine(configurations, "Metal Exporter.xml")));
            Assert.NotNull(doc.GetElement(new ElementId(1)).LookupParameter("CNC Configuration"));
            Assert.NotNull(doc.GetElement(new ElementId(2)).LookupParameter("CNC Configuration"));
            Assert.Null(doc.GetElement(new ElementId(3)).LookupParameter("CNC Configuration"));
            Assert.Contains(AnalyticsService.ReceivedEvents, e => e.Parameters["command"] == "Export to CNC" && e.Parameters["result"] == "Succeeded");
            Assert.Equal((DisplayUnit.IMPERIAL, "CNC Metal Exporter", "."), (GuiUnits.UnitSystem, ConfigAppDomain.GetComponentName(), CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
            Assert.False(Progress.IsShown);
        }

        [Fact]
        public void HelpAboutAndUpdateOpenTheirTargets()
        {
            var uiApp = Models.Open("");
            string message = "";
            Environment.SetEnvironmentVariable("BROWSER", "true");
            CurrentComponent.Component.Parameters["EHelpUrl"] = "http://localhost/help";
            try
            {
                Assert.Equal("http://localhost/help", commandEHelp.GetHelpURL());
                Assert.Equal(Result.Succeeded, new commandEHelp().Execute(new ExternalCommandData(uiApp), ref message, new ElementSet()));
                Assert.Equal(Result.Succeeded, new commandUpdate().Execute(new ExternalCommandData(uiApp), ref message, new ElementSet()));
            }
            finally
            {
                CurrentComponent.Component.Parameters.Remove("EHelpUrl");
                Environment.SetEnvironmentVariable("BROWSER", null);
            }
            var about = MessageBoxes.Run(() => new commandAbout().Execute(new ExternalCommandData(uiApp), ref message, new ElementSet()));

            Assert.Equal(HelpUrl, commandEHelp.GetHelpURL());
            Assert.Contains(AnalyticsService.ReceivedEvents, e => e.Parameters["command"] == "CNC Exporter &Help");
            Assert.Contains("CNC Metal Exporter 1.0.0", Assert.Single(about));
            Assert.Contains("Licence: not valid", about[0]);
        }

        [Fact]
        public void TrussesAreSelectedByTheFamiliesOfTheUnitSystem()
        {
            var uiApp = Models.Open(
                "<Element Id=\"1\" Class=\"Truss\" Category=\"OST_StructuralTruss\" Family=\"M_Truss_Common Truss\" Type=\"T1\" />" +
                "<Element Id=\"2\" Class=\"Truss\" Category=\"OST_StructuralTruss\" Family=\"Other Truss\" Type=\"T2\" />" +
                "<Element Id=\"3\" Class=\"Wall\" Category=\"OST_Walls\" />");
            uiApp.ActiveUIDocument.Selection.SetElementIds(new List<ElementId> { new ElementId(1), new ElementId(2), new ElementId(3) });
            try
            {
                GuiUnits.UnitSystem = DisplayUnit.METRIC;
                Assert.Equal(new[] { 1 }, TrussSelectionUtils.GetAllTrussFromSelection(uiApp.ActiveUIDocument).Select(t => t.Id.IntegerValue));
                Assert.Equal(("F_Jack", "HipGirderRafter", ""), (TrussSelectionUtils.GetTypeGroup("M_Truss_Jack F_Truss 2"),
                    TrussSelectionUtils.GetTypeGroup("M_Truss_Hip Rafter"), TrussSelectionUtils.GetTypeGroup("I_Truss_Jack")));
                GuiUnits.UnitSystem = DisplayUnit.IMPERIAL;
                Assert.Equal(("Jack", ""), (TrussSelectionUtils.GetTypeGroup("I_Truss_Jack"), TrussSelectionUtils.GetTypeGroup("M_Truss_Common Truss")));
            }
            finally
            {
                GuiUnits.UnitSystem = DisplayUnit.METRIC;
            }
        }
    }
}
