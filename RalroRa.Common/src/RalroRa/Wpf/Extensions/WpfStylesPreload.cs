namespace RalroRa.Wpf.Extensions
{
    /// <summary>
    /// Made by the preloader so that the WPF extensions are loaded before any XAML names them.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
