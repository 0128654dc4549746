namespace RalroRa.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// How Smart Assemblies places dimension lines.
    /// </summary>
    public enum DimensionPositioningRules
    {
        Standard,
        TransintLine,
        NoRule
    }
}
