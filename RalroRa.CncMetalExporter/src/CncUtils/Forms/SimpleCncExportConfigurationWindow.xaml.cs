using System.Windows;
using Autodesk.Revit.DB;
using RalroRa.ElementExtentions.StorageClasses.CNC;

namespace RalroRa.CncUtils.Forms
{
    /// <summary>
    /// Edits the project's simple CNC export settings; OK keeps them with the project.
    /// </summary>
    public partial class SimpleCncExportConfigurationWindow : Window
    {
        private readonly Document _doc;

        public SimpleCncExportConfigurationWindow(Document doc)
        {
            InitializeComponent();
            _doc = doc;
            DataContext = SimpleCncExportConfiguration.Open(doc);
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            ((SimpleCncExportConfiguration)DataContext).Save(_doc);
            DialogResult = true;
        }
    }
}
