using System.Collections.Generic;
using System.Drawing;
using Autodesk.Revit.UI;

namespace Ac.Revit.Menu
{
    /// <summary>
    /// An entry of a menu description.
    /// </summary>
    public abstract class MenuItem
    {
    }

    /// <summary>
    /// A ribbon panel with its entries.
    /// </summary>
    public class Panel : MenuItem
    {
        public Panel(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        public List<MenuItem> Items { get; } = new List<MenuItem>();
    }

    /// <summary>
    /// A pull-down button with its entries; after the menu is made, the ribbon button it became.
    /// </summary>
    public class DropDownButton : MenuItem
    {
        public DropDownButton(string id, string text)
        {
            Id = id;
            Text = text;
        }

        public string Id { get; }

        public string Text { get; }

        public Image LargeImage { get; set; }

        public Image SmallImage { get; set; }

        public List<MenuItem> Items { get; } = new List<MenuItem>();

        public PulldownButton CreatedButton { get; internal set; }
    }

    /// <summary>
    /// A button that runs an external command class of an assembly.
    /// </summary>
    public class Command : MenuItem
    {
        public Command(string name, string text, string assemblyPath, string className, Image image = null)
        {
            Name = name;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
            Image = image;
        }

        public string Name { get; }

        public string Text { get; }

        public string AssemblyPath { get; }

        public string ClassName { get; }

        public Image Image { get; }
    }

    public class Separator : MenuItem
    {
    }

    public static class MenuCreator
    {
        /// <summary>
        /// Makes the panel on the ribbon tab (the component's tab, else the package's), with its pull-down
        /// buttons and commands.
        /// </summary>
        public static void Create(UIControlledApplication application, Panel panel, string packageTabName, string componentTabName)
        {
            var tabName = string.IsNullOrEmpty(componentTabName) ? packageTabName : componentTabName;
            if (!application.RibbonTabNames.Contains(tabName))
            {
                application.CreateRibbonTab(tabName);
            }
            var ribbonPanel = application.CreateRibbonPanel(tabName, panel.Name);
            foreach (var item in panel.Items)
            {
                if (item is DropDownButton dropDown)
                {
                    var pulldown = (PulldownButton)ribbonPanel.AddItem(new PulldownButtonData(dropDown.Id, dropDown.Text)
                    {
                        LargeImage = dropDown.LargeImage,
                        Image = dropDown.SmallImage
                    });
                    foreach (var entry in dropDown.Items)
                    {
                        if (entry is Command command)
                        {
                            pulldown.AddPushButton(CreateButtonData(command));
                        }
                        else
                        {
                            pulldown.AddSeparator();
                        }
                    }
                    dropDown.CreatedButton = pulldown;
                }
                else if (item is Command command)
                {
                    ribbonPanel.AddItem(CreateButtonData(command));
                }
            }
        }

        private static PushButtonData CreateButtonData(Command command)
        {
            return new PushButtonData(command.Name, command.Text, command.AssemblyPath, command.ClassName) { LargeImage = command.Image, Image = command.Image };
        }
    }
}
