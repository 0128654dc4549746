/*
 * Code-behind for a WPF window whose contents are defined entirely in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Runs before InitializeComponent, so this preload call completes before the window's
            // XAML is loaded.
            Wpf.Preload.Preloader.Load();
            InitializeComponent();
        }


    }
}
