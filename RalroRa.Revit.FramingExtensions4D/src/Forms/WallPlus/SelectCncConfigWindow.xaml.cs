using System.Windows;

namespace RalroRa.Revit.FramingExtensions4D.Forms.WallPlus
{
    /// <summary>
    /// Chooses the default CNC configuration of a <see cref="CncConfigVm"/>; OK saves it.
    /// </summary>
    public partial class SelectCncConfigWindow : Window
    {
        public SelectCncConfigWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            ((CncConfigVm)DataContext).SaveAsDefault();
            DialogResult = true;
        }
    }
}
