using RalroRa.Wpf.Extensions.ObservableCollections;

namespace RalroRa.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// View model of a settings tree window: the settings shown and the tree's nodes.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object settings)
        {
            Settings = settings;
        }

        public object Settings { get; }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
