using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    /// <summary>
    /// Plays Revit for the add-in (with the Revit stand-in):
    ///   RevitHost ribbon [product]                         start the add-in and print the ribbon it built
    ///   RevitHost run CommandClass model.xml [ids...]     open the model, select the ids, run the command
    ///   RevitHost headless model.xml workdir               play Design Automation with the headless bundle
    /// </summary>
    internal static class Program
    {
        private const string AddInFile = "RalroRa.CncMetalExporter.dll";

        [STAThread]
        private static int Main(string[] args)
        {
            switch (args.FirstOrDefault())
            {
                case "ribbon" when args.Length <= 2:
                    return Ribbon(args.Length == 2 ? (ProductType)Enum.Parse(typeof(ProductType), args[1]) : ProductType.Structure);
                case "run" when args.Length >= 3:
                    return Run(args[1], args[2], args.Skip(3).Select(long.Parse));
                case "headless" when args.Length == 3:
                    return Headless(Path.GetFullPath(args[1]), args[2]);
                default:
                    Console.WriteLine("Usage: RevitHost ribbon [product] | run CommandClass model.xml [ids...] | headless model.xml workdir");
                    return 2;
            }
        }

        private static Assembly LoadAddIn(string fileName)
        {
            return Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
        }

        private static int Ribbon(ProductType product)
        {
            var application = new UIControlledApplication(new ControlledApplication(product));
            var startUp = (IExternalApplication)Activator.CreateInstance(LoadAddIn(AddInFile).GetType("RalroRa.CncMetalExporter.Applications.StartUp"));
            var result = startUp.OnStartup(application);
            Console.WriteLine($"StartUp.OnStartup: {result}");
            foreach (var tab in application.RibbonTabNames)
            {
                Console.WriteLine($"Tab {tab}");
                foreach (var panel in application.GetRibbonPanels(tab))
                {
                    Console.WriteLine($"  Panel {panel.Name}");
                    foreach (var item in panel.GetItems())
                    {
                        Console.WriteLine($"    {Describe(item)}");
                        foreach (var button in (item as PulldownButton)?.GetItems() ?? new List<PushButton>())
                        {
                            Console.WriteLine($"      {Describe(button)} -> {Path.GetFileName(button.AssemblyName)} {button.ClassName}");
                        }
                    }
                }
            }
            return result == Result.Succeeded ? 0 : 1;
        }

        private static string Describe(RibbonItem item)
        {
            var image = item.LargeImage ?? item.Image;
            return $"{item.ItemText}{(image == null ? "" : $" [image {image.Width}x{image.Height}]")}{(item.GetContextualHelp() == null ? "" : $" (help {item.GetContextualHelp().HelpPath})")}";
        }

        /// <summary>
        /// Loads the Design Automation bundle, starts it, opens the model in the working folder and raises the ready event.
        /// </summary>
        private static int Headless(string modelPath, string workDirectory)
        {
            Directory.SetCurrentDirectory(workDirectory);
            var bundle = LoadAddIn(Path.Combine("DesignAutomation", AddInFile));
            var application = (IExternalDBApplication)Activator.CreateInstance(bundle.GetType("RalroRa.CncMetalExporter.Applications.HeadlessStartUp"));
            application.OnStartup(new ControlledApplication(ProductType.Revit));
            bool succeeded;
            try
            {
                succeeded = DesignAutomationFramework.DesignAutomationBridge.SetDesignAutomationReady(
                    new DesignAutomationFramework.DesignAutomationData(new Application(), modelPath));
            }
            catch (Exception e)
            {
                Console.WriteLine($"Failed: {e.GetBaseException().Message}");
                return 1;
            }
            Console.WriteLine(succeeded ? "Succeeded" : "Failed");
            return succeeded ? 0 : 1;
        }

        private static int Run(string commandClass, string modelPath, IEnumerable<long> ids)
        {
            var uiApp = new UIApplication(new Application());
            var uiDoc = uiApp.OpenAndActivateDocument(modelPath);
            uiDoc.Selection.SetElementIds(ids.Select(id => new ElementId(id)).ToList());
            var type = LoadAddIn(AddInFile).GetType(commandClass.Contains(".") ? commandClass : "RalroRa.CncMetalExporter.Commands." + commandClass, true);
            var command = (IExternalCommand)Activator.CreateInstance(type);
            string message = "";
            var result = command.Execute(new ExternalCommandData(uiApp), ref message, new ElementSet());
            Console.WriteLine($"{type.Name}: {result}");
            if (!string.IsNullOrEmpty(message))
            {
                Console.WriteLine($"Message: {message}");
            }
            return result == Result.Failed ? 1 : 0;
        }
    }
}
