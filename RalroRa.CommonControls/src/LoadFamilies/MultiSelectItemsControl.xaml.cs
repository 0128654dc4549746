using System.Windows.Controls;

namespace RalroRa.CommonControls.LoadFamilies
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsControl.xaml
    /// </summary>
    public partial class MultiSelectItemsControl : UserControl
    {
        /// <summary>
        /// Only the DataGrid dgProvidedLibraries is declared; there is no code-behind logic.
        /// </summary>
        public MultiSelectItemsControl()
        {
            InitializeComponent();
        }
    }
}
