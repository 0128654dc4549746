namespace RalroRa.Wpf.Styles
{
    /// <summary>
    /// Made by the preloader so that this assembly is loaded before any XAML names it.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
