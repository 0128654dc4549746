using System.Windows;

namespace RalroRa.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Window of a settings tree: its nodes and tabs, with the configuration menu.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        public TreeConfigMainWindow()
        {
            InitializeComponent();
        }
    }
}
