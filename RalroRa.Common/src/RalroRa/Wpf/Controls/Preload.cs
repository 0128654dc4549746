namespace RalroRa.Wpf.Controls
{
    /// <summary>
    /// Made by the preloader so that the WPF controls are loaded before any XAML names them.
    /// </summary>
    public class Preload
    {
    }
}
