namespace RalroRa.Wpf.Styles
{
    /// <summary>
    /// The kinds of theme.
    /// </summary>
    internal enum ThemeType
    {
        Light,
        Dark
    }
}
