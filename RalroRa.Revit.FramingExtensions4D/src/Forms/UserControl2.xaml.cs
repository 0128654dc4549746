/*
 * Code-behind for a WPF user control whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace RalroRa.Revit.FramingExtensions4D.Forms
{


    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {

            InitializeComponent();


         

        }


    }
}
