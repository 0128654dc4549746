namespace RalroRa.Revit.Extentions.Licencing
{
    public static class LicencingManager
    {
        /// <summary>
        /// Whether the about box shows the licence state.
        /// </summary>
        public static bool ShowLicButton { get; set; } = true;
    }
}
