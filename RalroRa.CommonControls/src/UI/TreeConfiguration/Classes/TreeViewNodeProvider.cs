using RalroRa.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using RalroRa.Wpf.Extensions.ObservableCollections;

namespace RalroRa.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of a settings tree with its tabs.
    /// </summary>
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string DisplayName { get; }

        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

        public string TAG { get; }

        public string ImageResourceName { get; set; }
    }
}
