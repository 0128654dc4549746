namespace RalroRa.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of a help window; the preloader makes one so that this assembly is loaded before any XAML names it.
    /// </summary>
    public class HelpItem
    {
    }
}
