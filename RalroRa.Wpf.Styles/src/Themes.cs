namespace RalroRa.Wpf.Styles
{
    /// <summary>
    /// Resources every theme shares.
    /// </summary>
    internal class CommonTheme : IThemeResources
    {
    }

    /// <summary>
    /// Resources of the light theme.
    /// </summary>
    internal class LightTheme : IThemeResources
    {
    }

    /// <summary>
    /// Resources of the dark theme.
    /// </summary>
    internal class DarkTheme : IThemeResources
    {
    }
}
