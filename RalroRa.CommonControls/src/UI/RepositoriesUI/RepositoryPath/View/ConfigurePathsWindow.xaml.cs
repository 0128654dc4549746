using System.Windows;

namespace RalroRa.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// Dialog that edits the active repository location of <see cref="Services.RepositoryPathSettings"/>.
    /// </summary>
    public partial class ConfigurePathsWindow : Window
    {
        public ConfigurePathsWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
