// Stand-in for Revit's Design Automation framework (not the real Autodesk assembly): the host opens the model and
// raises the ready event; the add-in handles it and tells whether it succeeded.
using System;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB
{
    public interface IExternalDBApplication
    {
        ExternalDBApplicationResult OnStartup(ControlledApplication application);

        ExternalDBApplicationResult OnShutdown(ControlledApplication application);
    }

    public enum ExternalDBApplicationResult
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1
    }
}

namespace DesignAutomationFramework
{
    public class DesignAutomationData
    {
        public DesignAutomationData(Application revitApp, string filePath)
        {
            RevitApp = revitApp;
            FilePath = filePath;
            RevitDoc = revitApp.OpenDocumentFile(filePath);
        }

        public Application RevitApp { get; }

        public string FilePath { get; }

        public Document RevitDoc { get; }
    }

    public class DesignAutomationReadyEventArgs : EventArgs
    {
        public DesignAutomationReadyEventArgs(DesignAutomationData designAutomationData)
        {
            DesignAutomationData = designAutomationData;
        }

        public DesignAutomationData DesignAutomationData { get; }

        public bool Succeeded { get; set; }
    }

    public static class DesignAutomationBridge
    {
        public static event EventHandler<DesignAutomationReadyEventArgs> DesignAutomationReadyEvent;

        /// <summary>Raises the ready event for the model (what the Design Automation host does); answers whether the handlers succeeded.</summary>
        public static bool SetDesignAutomationReady(DesignAutomationData data)
        {
            var args = new DesignAutomationReadyEventArgs(data);
            DesignAutomationReadyEvent?.Invoke(null, args);
            return args.Succeeded;
        }
    }
}
