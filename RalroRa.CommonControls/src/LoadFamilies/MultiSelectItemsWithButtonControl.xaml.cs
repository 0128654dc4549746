using System.Windows.Controls;

namespace RalroRa.CommonControls.LoadFamilies
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithButtonControl.xaml
    /// </summary>
    public partial class MultiSelectItemsWithButtonControl : UserControl
    {
        /// <summary>
        /// Only the DataGrid dgPersonalLibrary is declared; there is no code-behind logic.
        /// </summary>
        public MultiSelectItemsWithButtonControl()
        {
            InitializeComponent();
        }
    }
}
