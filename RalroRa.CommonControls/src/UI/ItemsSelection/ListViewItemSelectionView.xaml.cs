/*
 * Code-behind for a WPF user control that adds no logic of its own; its constructor only loads the
 * markup-defined content.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.Xaml.Behaviors;
using TextBox = System.Windows.Controls.TextBox;
using RalroRa.Wpf.Extensions;

namespace RalroRa.CommonControls.UI.ItemsSelection
{
    /// <summary>
    /// Interaction logic for ListViewItemSelectionView.xaml
    /// </summary>
    public partial class ListViewItemSelectionView : UserControl
    {
        public ListViewItemSelectionView()
        {
            // Builds the elements declared in the markup; named fields stay null until this call
            // returns.
            InitializeComponent();
        }
    }
}
