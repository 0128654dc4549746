namespace RalroRa.Wpf.Common
{
    /// <summary>
    /// Made by the preloader so that the common WPF parts are loaded before any XAML names them.
    /// </summary>
    public class Preload
    {
    }
}
