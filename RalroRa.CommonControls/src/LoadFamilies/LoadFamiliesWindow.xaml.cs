using RalroRa.HelpWindow.ToolTipModlessWindow;
using RalroRa.Wpf.Preload;
using System.Windows;

namespace RalroRa.CommonControls.LoadFamilies
{
    /// <summary>
    /// Lógica de interacción para LoadFamiliesWindow.xaml
    /// </summary>
    public partial class LoadFamiliesWindow : HelpWindowBase
    {
        public LoadFamiliesWindow()
        {
            // Called before InitializeComponent so it has already run when the XAML is parsed.
            Preloader.Load();
            InitializeComponent();
        }
    }
}
