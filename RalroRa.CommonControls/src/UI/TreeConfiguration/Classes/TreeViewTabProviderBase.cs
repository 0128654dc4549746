using RalroRa.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using RalroRa.Wpf.Extensions.Base;

namespace RalroRa.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of a settings tree node, with its caption, side (outer) image and inner picture. A derived tab may
    /// have a public RefreshTabImages(settings) method, which the tree window finds by name.
    /// </summary>
    public class TreeViewTabProviderBase : BindableBase, ITreeViewTabProvider
    {
        private string _displayName;
        private string _tabOutterImage;
        private string _tabInnerImage;

        public string TAG { get; set; } = "";

        public string DisplayName
        {
            get => _displayName;
            set => SetProperty(ref _displayName, value);
        }

        public string TabOutterImage
        {
            get => _tabOutterImage;
            set => SetProperty(ref _tabOutterImage, value);
        }

        public string TabInnerImage
        {
            get => _tabInnerImage;
            set => SetProperty(ref _tabInnerImage, value);
        }
    }
}
