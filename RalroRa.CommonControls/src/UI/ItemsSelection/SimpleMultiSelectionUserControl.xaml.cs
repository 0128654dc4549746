/*
 * Code-behind for a WPF user control whose only logic is building the layout declared in its XAML
 * markup at construction.
 */
using System.Windows;
using System.Windows.Controls;
using RalroRa.CollectionExtensions;
using MessageBox = System.Windows.MessageBox;

namespace RalroRa.CommonControls.UI.ItemsSelection
{
    /// <summary>
    ///     Логика взаимодействия для SimpleMultiSelectionUserControl.xaml
    /// </summary>
    public partial class SimpleMultiSelectionUserControl : UserControl
    {
        public SimpleMultiSelectionUserControl()
        {
            // Named elements from the markup stay null until this call has run.
            InitializeComponent();
        }
    }
}
