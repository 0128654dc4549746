using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// An up-down box for whole numbers; the preloader makes one so that the controls are loaded before any XAML names them.
    /// </summary>
    public class IntegerUpDown : Control
    {
    }
}
