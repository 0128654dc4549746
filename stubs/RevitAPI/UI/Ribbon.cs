// Stand-in for the Revit API (not the real Autodesk assembly): the start-up side of the UI and the ribbon objects
// the menu code creates. Revit's button images are WPF image sources; this stand-in keeps System.Drawing images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI
{
    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);

        Result OnShutdown(UIControlledApplication application);
    }

    public class UIControlledApplication
    {
        private readonly Dictionary<string, List<RibbonPanel>> _tabs = new Dictionary<string, List<RibbonPanel>>();

        public UIControlledApplication(ControlledApplication controlledApplication)
        {
            ControlledApplication = controlledApplication;
        }

        public ControlledApplication ControlledApplication { get; }

        /// <summary>The ribbon tabs made so far (this stand-in's view of the ribbon, for the host).</summary>
        public IList<string> RibbonTabNames => _tabs.Keys.ToList();

        public void CreateRibbonTab(string tabName)
        {
            if (_tabs.ContainsKey(tabName))
            {
                throw new ArgumentException($"The tab '{tabName}' already exists.");
            }
            _tabs.Add(tabName, new List<RibbonPanel>());
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!_tabs.TryGetValue(tabName, out var panels))
            {
                throw new ArgumentException($"There is no tab '{tabName}'.");
            }
            var panel = new RibbonPanel(panelName);
            panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName) => _tabs.TryGetValue(tabName, out var panels) ? panels.ToList() : new List<RibbonPanel>();
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        internal RibbonPanel(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            RibbonItem item = itemData is PulldownButtonData pulldown
                ? new PulldownButton(pulldown)
                : (RibbonItem)new PushButton((PushButtonData)itemData);
            _items.Add(item);
            return item;
        }

        public IList<RibbonItem> GetItems() => _items.ToList();
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; }

        public string Text { get; set; }

        public Image LargeImage { get; set; }

        public Image Image { get; set; }
    }

    public class PulldownButtonData : RibbonItemData
    {
        public PulldownButtonData(string name, string text) : base(name, text)
        {
        }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; }

        public string ClassName { get; }
    }

    public class RibbonItem
    {
        private ContextualHelp _contextualHelp;

        internal RibbonItem(RibbonItemData data)
        {
            Name = data.Name;
            ItemText = data.Text;
            LargeImage = data.LargeImage;
            Image = data.Image;
        }

        public string Name { get; }

        public string ItemText { get; set; }

        public Image LargeImage { get; set; }

        public Image Image { get; set; }

        public void SetContextualHelp(ContextualHelp contextualHelp) => _contextualHelp = contextualHelp;

        public ContextualHelp GetContextualHelp() => _contextualHelp;
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data) : base(data)
        {
            AssemblyName = data.AssemblyName;
            ClassName = data.ClassName;
        }

        public string AssemblyName { get; }

        public string ClassName { get; }
    }

    public class PulldownButton : RibbonItem
    {
        private readonly List<PushButton> _buttons = new List<PushButton>();

        internal PulldownButton(PulldownButtonData data) : base(data)
        {
        }

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            var button = new PushButton(buttonData);
            _buttons.Add(button);
            return button;
        }

        public void AddSeparator()
        {
        }

        public IList<PushButton> GetItems() => _buttons.ToList();
    }

    public enum ContextualHelpType
    {
        Url = 1
    }

    public class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath)
        {
            HelpPath = helpPath;
        }

        public string HelpPath { get; }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public enum ProductType
    {
        Revit = 1,
        Structure = 3,
        BuildingMaker = 5
    }

    /// <summary>The application as add-ins see it at start-up.</summary>
    public class ControlledApplication
    {
        public ControlledApplication(ProductType product)
        {
            Product = product;
        }

        public ProductType Product { get; }
    }
}
