/*
 * Modal picker that stores the list box's chosen layout in SelectedLayout and closes with a true
 * dialog result.
 */
using System.Windows;
using System.Windows.Controls;
using RalroRa.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View
{
    public partial class CopyLayout : Window
    {
        public CopyLayout()
        {
            InitializeComponent();
        }

        public CustomConnectionBaseBase SelectedLayout { get; private set; }

        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            // With no selection, or an item of another type, SelectedLayout stays unchanged (null
            // on a new window).
            if (ConfigurationsListBox.SelectedItem is CustomConnectionBaseBase selectedLayout)
            {
                SelectedLayout = selectedLayout;
            }
            
            // The result is true even when nothing was chosen, so callers must check
            // SelectedLayout for null.
            DialogResult = true;
            Close();
        }
    }
}
